/*
 * Rewrites each non-empty line of oldAccounts into a new line joined by newsplit, parsing it
 * according to mode; lines that do not split into enough pieces are skipped.
 */
using System;
using System.Collections.Generic;

namespace WaituiAssistant
{
	public class AccountConverter
	{
		public List<string> oldAccounts { get; set; }
		public string oldsplit { get; set; }
		public string newsplit { get; set; }
		public List<string> newAccounts { get; set; }
		public int mode { get; set; }

		/// <summary>
		/// 开始格式化
		/// </summary>
		/// <returns></returns>
		public List<string> Convert()
		{
			var list = new List<string>();
			foreach (var s in oldAccounts)
			{
				if (string.IsNullOrEmpty(s)) { continue; }
				// Any mode other than 1, 2 or 3 adds nothing, so the result is empty.
				switch (mode)
				{
					case 1: //账号----密码
						// Example: "user----pass" with oldsplit "----" and newsplit ":" gives
						// "user:pass"; empty pieces are dropped before indexing.
						var tmp = s.Split(new string[] { oldsplit }, StringSplitOptions.RemoveEmptyEntries);
						if (tmp.Length < 2) { continue; }
						list.Add(tmp[0] + newsplit + tmp[1]);
						break;
					case 2: //-----账号-------密码-----
						var tmp2 = s.Split(new string[] { oldsplit }, StringSplitOptions.RemoveEmptyEntries);
						if (tmp2.Length < 4) { continue; }
						list.Add(tmp2[2] + newsplit + tmp2[3]);
						break;
					case 3: //简单替换
						list.Add(s.Replace(oldsplit, newsplit));
						break;
				}
			}
			return list;
		}
	}
}
