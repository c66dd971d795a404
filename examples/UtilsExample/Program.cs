// The utility library's example: calls each of its jobs once on sample values and prints what comes back.
using System;
using Obritix.Platform.Utils.Core.Commons;
using Obritix.Platform.Utils.Core.Config;
using Obritix.Platform.Utils.Core.Model;
using Obritix.Platform.Utils.Core.Serialize;
using Obritix.Platform.Utils.Core.Thread;
using Obritix.Platform.Utils.Net.Util;

namespace UtilsExample
{
    public class ExampleConfig : AppConfig<ExampleConfig>
    {
        public string Name { get; set; }
    }

    static class Program
    {
        static void Main()
        {
            Console.WriteLine("IdWorker: " + IdWorker.Instance.nextId() + ", " + IdWorker.Instance.nextId());

            var url = "http://www.example.com/s?wd=key&page=2";
            Console.WriteLine("GetParaValue(wd): " + UrlHelper.GetParaValue(url, "wd"));
            Console.WriteLine("RemovePara(page): " + UrlHelper.RemovePara(url, "page"));
            Console.WriteLine("ReplaceParaValue(page, 3): " + UrlHelper.ReplaceParaValue(url, "page", "3"));

            var item = new ComboItem { value = "1", text = "账号----密码" };
            Console.WriteLine("XML: " + XMLSerializer.DeserializeFromXmlString<ComboItem>(XMLSerializer.XmlSerialize(item)).text);
            var json = JsonSerializer.Json(item);
            Console.WriteLine("JSON: " + json + " -> " + JsonSerializer.DeserializeObject<ComboItem>(json).text);

            IThreadSaftQueue<string> queue = new ThreadSaftQueue<string>();
            queue.Enqueue("a");
            queue.Enqueue("b");
            Console.WriteLine("Queue: " + queue.Dequeue() + ", " + queue.Dequeue() + ", left " + queue.Count);

            new ExampleConfig { Name = "外推助手" }.Save();
            Console.WriteLine("AppConfig: " + ExampleConfig.Instance.Name);

            // Makes a web request, so the printed address depends on network access at run time.
            Console.WriteLine("Public IP: " + IpHelper.GetPublicIP());

            var dialer = new AutoDialer();
            // GetAdslName is static, so it is called on the type, not on the dialer instance, and
            // its names are joined into one bracketed list.
            Console.WriteLine("ADSL names: [" + string.Join(", ", AutoDialer.GetAdslName()) + "]");
            // The text that TestConnect returns is printed as it is, starting on a new line.
            Console.WriteLine("TestConnect:\n" + dialer.TestConnect("宽带连接", "user", "pass"));
            // Disconnect returns nothing, so "done" only means that the call came back.
            dialer.Disconnect("宽带连接");
            Console.WriteLine("Disconnect: done");
        }
    }
}
