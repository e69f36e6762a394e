/*
 * Keeps one lazily created logger that passes messages to Debug.Log only while isLogPrint is true.
 */
using UnityEngine;
public class LogPrint 
{
	//ギリギリのメモリを減らす為本リリース版にはログのログの出力を減らす
	static LogPrint _instance;
	
	private	bool isLogPrint;
		
	public LogPrint()	
	{
		
	}
	
	public static LogPrint GetInstance()
	{
		if(_instance == null)
		{
			_instance = new LogPrint();
		}
		
		return _instance;
	}
	
	public void logPrint( string _log)
	{
		// When the flag is false, the message is dropped without any output.
		if(isLogPrint)
		{
			Debug.Log(_log);
		}else
		{
			return;
		}
	}
	
}
