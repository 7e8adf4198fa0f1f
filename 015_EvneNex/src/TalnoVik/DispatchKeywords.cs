/*
 * Maps the script keywords IF, ELSE, ELSEIF, ENDIF, WHILE, WEND, EXITWHILE, FOR, NEXT, EXITFOR and
 * EXIT to a KeywordType and hands each match to the matching Keyword_ handler on the TalnoVik
 * engine. A single shared instance is built by a static initializer and reached through Instance.
 * Its private constructor fills the lookup dictionary and also sorts the same eleven words into
 * two lists: IF, ELSEIF, WHILE and FOR go in one, and the other seven go in the second. Lookups
 * trim and upper-case the word first, so spacing and letter case do not affect a match.
 */
using System;
using System.Collections.Generic;
using EvneNex;

namespace TalnoVik
{
  internal class DispatchKeywords
	{
    internal enum KeywordType
    {
      NONE = -1,
      IF = 0,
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
    /// Keys are stored in upper case, and callers reach them only through the trimmed, upper-cased
    /// lookups below.
    /// </summary>
    private Dictionary<string, KeywordType> _listKeywords = new Dictionary<string, KeywordType>();

    /// <summary>
    /// Filling KeywordsParen and KeywordsNoParen here works because instance field initializers run
    /// before the constructor body, even though those fields are declared further down.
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

    /// <summary>
    /// Returns -1 when the word is not a keyword, and the parameters are not parsed in that case.
    /// Otherwise it returns whatever the engine handler returns. Example: " elseif " is trimmed and
    /// upper-cased to ELSEIF, strParams is parsed, and Keyword_ELSEIF(iCurrentLine, Params)
    /// supplies the result.
    /// </summary>
    public int KeywordExecute(TalnoVik engScript, int iCurrentLine, string strKeyword, string strParams)
    {
      int iResult = -1;
      KeywordType keyWord = KeywordType.NONE;

      // The match is exact after normalizing, so EXITWHILE and EXITFOR are distinct keys and do
      // not resolve to EXIT.
      if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out keyWord))
      {
        List<String> Params = engScript.ParseParameters(strParams); 

        switch (keyWord)
        {
          case KeywordType.IF:
            iResult = engScript.Keyword_IF(iCurrentLine, Params);
            break;
          case KeywordType.ELSE:
            iResult = engScript.Keyword_ELSE(iCurrentLine, Params);
            break;
          case KeywordType.ELSEIF:
            iResult = engScript.Keyword_ELSEIF(iCurrentLine, Params);
            break;
          case KeywordType.ENDIF:
            iResult = engScript.Keyword_ENDIF(iCurrentLine, Params);
            break;

          case KeywordType.WHILE:
            iResult = engScript.Keyword_WHILE(iCurrentLine, Params);
            break;
          case KeywordType.WEND:
            iResult = engScript.Keyword_WEND(iCurrentLine, Params);
            break;
          case KeywordType.EXITWHILE:
            iResult = engScript.Keyword_EXITWHILE(iCurrentLine, Params);
            break;

          case KeywordType.FOR:
            iResult = engScript.Keyword_FOR(iCurrentLine, Params);
            break;
          case KeywordType.NEXT:
            iResult = engScript.Keyword_NEXT(iCurrentLine, Params);
            break;
          case KeywordType.EXITFOR:
            iResult = engScript.Keyword_EXITFOR(iCurrentLine, Params);
            break;
          case KeywordType.EXIT:
            iResult = engScript.Keyword_EXIT(iCurrentLine, Params);
            break;
          // NONE is never a dictionary value, so any successful lookup lands on one of the cases
          // above.
          default:
            break;
        }
      }

      return iResult;
    }

    /// <summary>
    /// Uses the same normalization as KeywordExecute but only classifies the word, returning NONE
    /// for anything that is not a keyword.
    /// </summary>
    public KeywordType KeywordCheck(string strKeyword)
    {
      KeywordType result = KeywordType.NONE;
      KeywordType keyWord;

      if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out keyWord))
      {
        result = keyWord;
      }

      return result;
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so changes made by a caller affect every
    /// later lookup.
    /// </summary>
    public Dictionary<string, KeywordType> Keywords
    {
      get
      {
        return _listKeywords;
      }
    }

    public static DispatchKeywords Instance
    {
      get
      {
        return _instance;
      }
    }

    /// <summary>
    /// This is created the first time the type is used, and the private constructor keeps it the
    /// only instance.
    /// </summary>
    private static DispatchKeywords _instance = new DispatchKeywords();

    public List<string> KeywordsParen = new List<string>();

    public List<string> KeywordsNoParen = new List<string>();

	}
}
