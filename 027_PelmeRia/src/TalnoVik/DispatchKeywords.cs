/*
 * Maps script control-flow keywords to an enum and routes each one to the matching Keyword_
 * handler on a TalnoVik engine, returning the line the engine says to run next. A single eagerly
 * created instance is shared through Instance. Its constructor fills the lookup dictionary with
 * eleven keywords and sorts the same names into KeywordsParen and KeywordsNoParen. Lookups trim
 * and upper-case the keyword, so matching ignores case and surrounding spaces.
 */
using System;
using System.Collections.Generic;
using NorsaTec;

namespace TalnoVik
{
	internal class DispatchKeywords
	{
		private Dictionary<string, KeywordType> _listKeywords = new Dictionary<string, KeywordType>();
		public Dictionary<string, KeywordType> Keywords
		{
			get { return _listKeywords; }
		}
		/// <summary>
		/// The constructor can add to KeywordsParen and KeywordsNoParen although they are declared
		/// below it, because C# runs all field initializers before the constructor body.
		/// </summary>
		private DispatchKeywords()
		{
			_listKeywords.Add("IF", KeywordType.IF);
			_listKeywords.Add("ELSE", KeywordType.ELSE);
			_listKeywords.Add("ELSEIF", KeywordType.ELSEIF);
			_listKeywords.Add("ENDIF", KeywordType.ENDIF);

			_listKeywords.Add("WHILE", KeywordType.WHILE);
			_listKeywords.Add("WEND", KeywordType.WEND);
			_listKeywords.Add("EXITWHILE", KeywordType.EXITWHILE);

			_listKeywords.Add("FOR", KeywordType.FOR);
			_listKeywords.Add("NEXT", KeywordType.NEXT);
			_listKeywords.Add("EXITFOR", KeywordType.EXITFOR);

			_listKeywords.Add("EXIT", KeywordType.EXIT);

			KeywordsParen.Add("IF");
			KeywordsParen.Add("ELSEIF");
			KeywordsParen.Add("WHILE");
			KeywordsParen.Add("FOR");

			KeywordsNoParen.Add("ELSE");
			KeywordsNoParen.Add("ENDIF");
			KeywordsNoParen.Add("WEND");
			KeywordsNoParen.Add("EXITWHILE");
			KeywordsNoParen.Add("NEXT");
			KeywordsNoParen.Add("EXITFOR");
			KeywordsNoParen.Add("EXIT");
		}
		public List<string> KeywordsParen = new List<string>();
		public List<string> KeywordsNoParen = new List<string>();

		static private DispatchKeywords _instance = new DispatchKeywords();
		static public DispatchKeywords Instance 
		{
			get { return _instance; }
		}

		/// <summary>
		/// NONE is -1 and the rest count up from 0, so IF is 0 and EXIT is 10.
		/// </summary>
		internal enum KeywordType
		{
			NONE = -1,
			IF,
			ELSE,
			ELSEIF,
			ENDIF,
			WHILE,
			WEND,
			EXITWHILE,
			FOR,
			NEXT,
			EXITFOR,
			EXIT
		}
		/// <summary>
		/// Returns -1 for an unknown keyword without parsing strParams; otherwise the parameters
		/// are split by the engine's ParseParameters and the handler's result is returned as is.
		/// </summary>
		public int KeywordExecute(TalnoVik engScript, int iCurrentLine, string strKeyword, string strParams)
		{
			int iNextLine = -1;
			KeywordType iKW = KeywordType.NONE;
			// For example, " while " becomes "WHILE" and matches KeywordType.WHILE.
			if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out iKW))
			{
				List<string> listParms = engScript.ParseParameters(strParams);
				switch (iKW)
				{
					case KeywordType.IF:
						iNextLine = engScript.Keyword_IF(iCurrentLine, listParms);
						break;
					case KeywordType.ELSE:
						iNextLine = engScript.Keyword_ELSE(iCurrentLine, listParms);
						break;
					case KeywordType.ELSEIF:
						iNextLine = engScript.Keyword_ELSEIF(iCurrentLine, listParms);
						break;
					case KeywordType.ENDIF:
						iNextLine = engScript.Keyword_ENDIF(iCurrentLine, listParms);
						break;
					case KeywordType.WHILE:
						iNextLine = engScript.Keyword_WHILE(iCurrentLine, listParms);
						break;
					case KeywordType.WEND:
						iNextLine = engScript.Keyword_WEND(iCurrentLine, listParms);
						break;
					case KeywordType.EXITWHILE:
						iNextLine = engScript.Keyword_EXITWHILE(iCurrentLine, listParms);
						break;
					case KeywordType.FOR:
						iNextLine = engScript.Keyword_FOR(iCurrentLine, listParms);
						break;
					case KeywordType.NEXT:
						iNextLine = engScript.Keyword_NEXT(iCurrentLine, listParms);
						break;
					case KeywordType.EXITFOR:
						iNextLine = engScript.Keyword_EXITFOR(iCurrentLine, listParms);
						break;
					case KeywordType.EXIT:
						iNextLine = engScript.Keyword_EXIT(iCurrentLine, listParms);
						break;
				}
			}
			return iNextLine;
		}
		/// <summary>
		/// Same lookup as KeywordExecute but with no side effects; an unknown word gives NONE.
		/// </summary>
		public KeywordType KeywordCheck(string strKeyword)
		{
			KeywordType iRet = KeywordType.NONE;
			KeywordType iKW = KeywordType.NONE;
			if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out iKW))
			{
				iRet = iKW;
			}
			return iRet;
		}
	}

}
