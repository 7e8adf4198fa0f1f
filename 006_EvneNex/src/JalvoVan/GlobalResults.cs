/*
 * Keeps a process-wide, lock-guarded table that maps each request token to a result object and a
 * ready flag. A token is created empty, filled once by AddResult, read through DoesTokenExist,
 * IsResultReady and GetResult, and dropped by RemoveResult or by a timer that discards entries
 * older than ten minutes.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace JalvoVan
{
	public sealed class GlobalResults
	{
		/// <summary>
		/// dtAddDateTime is set when the token is created and is not refreshed by AddResult, so an
		/// entry's age counts from creation.
		/// </summary>
		private class ResultDictionaryEntry
		{
			public DateTime dtAddDateTime;
			public object oEntry;
			public bool bResultReady;

			public ResultDictionaryEntry(object Entry)
			{
				oEntry = Entry;
				dtAddDateTime = DateTime.Now;
				bResultReady = false;
			}
		}

		private Dictionary<String, ResultDictionaryEntry> _ResultDictionary = new Dictionary<String, ResultDictionaryEntry>();

		private const int _CleanUpIntervalSeconds = 600; // 10 Minutes (600 seconds)

		private Timer _CleanUpTimer;

		/// <summary>
		/// syncRoot guards both the lazy creation of the singleton and every access to the
		/// dictionary.
		/// </summary>
		private static volatile GlobalResults instance;
		private static object syncRoot = new Object();

		private GlobalResults()
		{
			_CleanUpTimer = new Timer(_CleanUpIntervalSeconds * 1000);
			_CleanUpTimer.Elapsed += new ElapsedEventHandler(_CleanUpTimer_Elapsed);
			// With AutoReset off, the timer fires once and the handler re-enables it after
			// clean-up, so clean-up runs never overlap.
			_CleanUpTimer.AutoReset = false;
			_CleanUpTimer.Enabled = true;
		}

		public static GlobalResults Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new GlobalResults();
					}
				}

				return instance;
			}
		}

		public bool DoesTokenExist(String strToken)
		{
			bool bRet = false;

			try
			{
				lock (syncRoot)
				{
					bRet = _ResultDictionary.ContainsKey(strToken);
				}
			}
			catch
			{ }

			return bRet;
		}

		public bool IsResultReady(String strToken)
		{
			bool bRet = false;

			try
			{
				lock (syncRoot)
				{
					ResultDictionaryEntry Entry = null;
					if (_ResultDictionary.TryGetValue(strToken, out Entry))
					{
						bRet = Entry.bResultReady;
					}
				}
			}
			catch
			{ }

			return bRet;
		}

		public object GetResult(string strToken)
		{
			object RetObj = null;

			try
			{
				lock (syncRoot)
				{
					ResultDictionaryEntry Entry = null;
					if (_ResultDictionary.TryGetValue(strToken, out Entry))
					{
						RetObj = Entry.oEntry;
					}
				}
			}
			catch
			{ }

			return RetObj;
		}

		public void CreateToken(string strToken)
		{
			try
			{
				lock (syncRoot)
				{
					ResultDictionaryEntry RDE = new ResultDictionaryEntry(null);
					// Indexer assignment replaces any existing entry for the same token with a
					// fresh, not-ready one.
					_ResultDictionary[strToken] = RDE;
				}
			}
			catch { }
		}

		public void AddResult(string strToken, Object oResult)
		{
			try
			{
				ResultDictionaryEntry Entry = null;
				lock (syncRoot)
				{
					// A token that was never created or was already removed is ignored, so a late
					// result cannot recreate it.
					if (_ResultDictionary.TryGetValue(strToken, out Entry))
					{
						Entry.oEntry = oResult;
						Entry.bResultReady = true;
					}
				}
			}
			catch
			{ }
		}

		public void RemoveResult(string strToken)
		{
			try
			{
				lock (syncRoot)
				{
					_ResultDictionary.Remove(strToken);
				}
			}
			catch
			{ }
		}

		public void CleanUpResults()
		{
			try
			{
				List<String> RemoveList = new List<string>();

				DateTime CompareTime = DateTime.Now;

				lock (syncRoot)
				{
					foreach (KeyValuePair<String, ResultDictionaryEntry> KV in _ResultDictionary)
					{
						// Runs are 600 seconds apart, so an entry can live up to about twice that.
						// One created 100 s after a run is 500 s old at the next run and kept,
						// then 1100 s old and removed.
						if ((CompareTime - KV.Value.dtAddDateTime).TotalSeconds > _CleanUpIntervalSeconds)
						{
							RemoveList.Add(KV.Key);
						}
					}
				}

				// Keys are removed after the enumeration ends because the dictionary cannot be
				// changed while it is being enumerated.
				foreach (String Value in RemoveList)
				{
					RemoveResult(Value);
				}
			}
			catch
			{ }
		}

		private void _CleanUpTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			CleanUpResults();
			_CleanUpTimer.Enabled = true;
		}
	}
}
