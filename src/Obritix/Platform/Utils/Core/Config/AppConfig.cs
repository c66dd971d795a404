/*
 * Lazily loads one settings object of type T from config.ini in the startup folder by XML
 * deserialization, and Save writes an instance back to that same file.
 */
using System.Xml.Serialization;
using Obritix.Platform.Utils.Core.Serialize;
using System.Windows.Forms;

namespace Obritix.Platform.Utils.Core.Config
{
	public class AppConfig<T> where T : AppConfig<T>, new()
	{
		private static string fileName = Application.StartupPath + "\\config.ini";

		private static T instance;
		public static T Instance
		{
			get
			{
				if (instance == null) instance = XMLSerializer.XmlDeserialize<T>(fileName);
				return instance;
			}
		}
		public void Save()
		{
			XMLSerializer.XmlSerialize(this, fileName);
		}
	}
}
