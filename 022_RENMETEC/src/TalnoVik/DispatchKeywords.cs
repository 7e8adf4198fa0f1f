/*
 * Maps script control-flow keywords to the engine's handlers. One shared instance, built when the
 * type is first used, holds a case-insensitive lookup from keyword text to KeywordType.
 * KeywordCheck only classifies a word. KeywordExecute also parses the parameter string through the
 * engine and calls the matching Keyword_ method on it.
 */
using System;
using System.Collections.Generic;

using NorsaTec;
using EvneNex;

namespace TalnoVik
{
	internal class DispatchKeywords
	{
		#region Singleton
		/// <summary>
		/// Created by the static initializer. Because the constructor uses Dictionary.Add, a
		/// duplicated keyword would throw there and leave the type unusable.
		/// </summary>
		static DispatchKeywords _instance = new DispatchKeywords();

		public Dictionary<string, KeywordType> Keywords
		{
			get { return _listKeywords; }
		}

		public static DispatchKeywords Instance
		{
			get { return _instance; }
		}
		#endregion;

		#region Keyword Definitions
		private Dictionary<string, KeywordType>		_listKeywords = new Dictionary<string,KeywordType>();
		/// <summary>
		/// The two lists together hold all eleven keywords, four here and seven in KeywordsNoParen.
		/// A new keyword needs the enum, the dictionary, one of these lists and the switch in
		/// KeywordExecute.
		/// </summary>
		public List<string> KeywordsParen = new List<string>();
		public List<string> KeywordsNoParen = new List<string>();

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
			EXIT,
		}
		#endregion;

		private DispatchKeywords()
		{
			_listKeywords.Add( "IF", KeywordType.IF );
			_listKeywords.Add( "ELSE", KeywordType.ELSE );
			_listKeywords.Add( "ELSEIF", KeywordType.ELSEIF );
			_listKeywords.Add( "ENDIF", KeywordType.ENDIF );
			_listKeywords.Add( "WHILE", KeywordType.WHILE );
			_listKeywords.Add( "WEND", KeywordType.WEND );
			_listKeywords.Add( "EXITWHILE", KeywordType.EXITWHILE );
			_listKeywords.Add( "FOR", KeywordType.FOR );
			_listKeywords.Add( "NEXT", KeywordType.NEXT );
			_listKeywords.Add( "EXITFOR", KeywordType.EXITFOR );
			_listKeywords.Add( "EXIT", KeywordType.EXIT );

			KeywordsParen.Add( "IF" );
			KeywordsParen.Add( "ELSEIF" );
			KeywordsParen.Add( "WHILE" );
			KeywordsParen.Add( "FOR" );

			KeywordsNoParen.Add( "ELSE" );
			KeywordsNoParen.Add( "ENDIF" );
			KeywordsNoParen.Add( "WEND" );
			KeywordsNoParen.Add( "EXITWHILE" );
			KeywordsNoParen.Add( "NEXT" );
			KeywordsNoParen.Add( "EXITFOR" );
			KeywordsNoParen.Add( "EXIT" );
		}

		public int KeywordExecute( TalnoVik engScript, int iCurrentLine, string strKeyword, string strParams )
		{
			// -1 is the result for a keyword that is not in the table, and parameters are parsed
			// only after a match.
			int iCurrent = -1;
			KeywordType kt = KeywordType.NONE;

			if ( _listKeywords.TryGetValue( strKeyword.Trim().ToUpper(), out kt ) )
			{
				List <string> lParams = engScript.ParseParameters( strParams );

				// Special Code Now
				switch ( kt )
				{
					case KeywordType.IF:
						iCurrent = engScript.Keyword_IF( iCurrentLine, lParams );
						break;
					case KeywordType.ELSE:
						iCurrent = engScript.Keyword_ELSE( iCurrentLine, lParams );
						break;
					case KeywordType.ELSEIF:
						iCurrent = engScript.Keyword_ELSEIF( iCurrentLine, lParams );
						break;
					case KeywordType.ENDIF:
						iCurrent = engScript.Keyword_ENDIF( iCurrentLine, lParams );
						break;
					case KeywordType.WHILE:
						iCurrent = engScript.Keyword_WHILE( iCurrentLine, lParams );
						break;
					case KeywordType.WEND:
						iCurrent = engScript.Keyword_WEND( iCurrentLine, lParams );
						break;
					case KeywordType.EXITWHILE:
						iCurrent = engScript.Keyword_EXITWHILE( iCurrentLine, lParams );
						break;
					case KeywordType.FOR:
						iCurrent = engScript.Keyword_FOR( iCurrentLine, lParams );
						break;
					case KeywordType.NEXT:
						iCurrent = engScript.Keyword_NEXT( iCurrentLine, lParams );
						break;
					case KeywordType.EXITFOR:
						iCurrent = engScript.Keyword_EXITFOR( iCurrentLine, lParams );
						break;
					case KeywordType.EXIT:
						iCurrent = engScript.Keyword_EXIT( iCurrentLine, lParams );
						break;
				}
			}

			return iCurrent;
		}

		public KeywordType KeywordCheck( string strKeyword )
		{
			// Input is trimmed and upper-cased before lookup, so " elseif " yields ELSEIF while
			// "ENDWHILE" yields NONE.
			KeywordType kt = KeywordType.NONE;
			KeywordType test;

			if ( _listKeywords.TryGetValue( strKeyword.Trim().ToUpper(), out test ) )
			{
				kt = test;
			}

			return kt;
		}
	}
}
