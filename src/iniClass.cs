/*
 * Loads a colon-separated key/value text file into a dictionary, lets callers read and change
 * entries, then writes the dictionary back over the file. Comment lines, blank lines and lines
 * without a colon are kept under numbered keys starting with a semicolon, so save writes them back
 * as they were. logic.readINI and writeINI build a fresh instance on each call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace fentator
{
	class iniClass
	{
		public Dictionary<string, string> configData;
		private string fullFileName;

		public iniClass(string _fileName)
		{
			configData = new Dictionary<string, string>();
			fullFileName = _fileName;
			if (!File.Exists(_fileName))
			{
				// Creates an empty file so the reader below never opens a missing path.
				new StreamWriter(File.Create(_fileName), Encoding.UTF8).Close();
			}
			using StreamReader sr = new StreamReader(_fileName, Encoding.UTF8);
			string S;
			int i = 0;
			while ((S = sr.ReadLine()) != null)
			{
				if (S.StartsWith(";") || string.IsNullOrEmpty(S))
				{
					// The counter makes each preserved line's key unique, such as ";0" then ";1".
					configData.Add(";" + i++, S);
					continue;
				}
				// The key ends at the first colon and the value keeps any later ones, so "a:b:c"
				// stores "b:c". A repeated key makes Add throw.
				string[] pair = S.Split(':', 2);
				if (pair.Length >= 2)
				{
					configData.Add(pair[0], pair[1]);
				}
				else
				{
					configData.Add(";" + i++, S);
				}
			}
			sr.Close();
		}

		public string get(string key)
		{
			// An empty file gives null, while an absent key in a non-empty file gives an empty
			// string.
			if (configData.Count <= 0)
			{
				return null;
			}
			if (configData.ContainsKey(key))
			{
				return configData[key].ToString();
			}
			else
			{
				return "";
			}
		}
		public void set(string key, string value)
		{
			if (configData.ContainsKey(key))
			{
				configData[key] = value;
				return;
			}
			configData.Add(key, value);
		}
		public void save()
		{
			StreamWriter sw = new StreamWriter(fullFileName, false, Encoding.UTF8);
			System.Collections.IDictionaryEnumerator returnEnum = configData.GetEnumerator();
			while (returnEnum.MoveNext())
			{
				// Keys starting with a semicolon hold whole preserved lines, so only their value
				// is written.
				if (returnEnum.Key.ToString().StartsWith(";"))
				{
					sw.WriteLine(returnEnum.Value);
				}
				else
				{
					sw.WriteLine(returnEnum.Key + ":" + returnEnum.Value);
				}
			}
			sw.Close();
		}
	}
}
