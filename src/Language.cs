using UnityEngine;
using System.Collections.Generic;

public class Language {
	private static Dictionary<string,string> values;

	/// <summary>
	/// The key's text from Resources/Language (KEY=text lines), with pFrom in it replaced by pTo when pFrom is not empty.
	/// A key that the file lacks gives the key itself.
	/// </summary>
	public static string GetValue(string pKey,string pFrom,string pTo){
		if(values==null){
			values=new Dictionary<string,string>();
			foreach(string line in Resources.Load<TextAsset>("Language").text.Split('\n')){
				int i=line.IndexOf('=');
				if(i>0)
					values[line.Substring(0,i)]=line.Substring(i+1).TrimEnd('\r');
			}
		}
		string s;
		if(!values.TryGetValue(pKey,out s))
			s=pKey;
		if(!string.IsNullOrEmpty(pFrom))
			s=s.Replace(pFrom,pTo);
		return s;
	}
}
