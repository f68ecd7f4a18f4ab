using System;

public class Clocks {
	/// <summary>
	/// Today's date as text.
	/// </summary>
	public static string curDate{
		get{ return DateTime.Now.ToString("yyyy-MM-dd"); }
	}
	/// <summary>
	/// m:ss, or h:mm:ss from an hour up.
	/// </summary>
	public static string secToStr(int pSeconds){
		if(pSeconds>=3600)
			return string.Format("{0}:{1:00}:{2:00}",pSeconds/3600,pSeconds/60%60,pSeconds%60);
		return string.Format("{0}:{1:00}",pSeconds/60,pSeconds%60);
	}
}
