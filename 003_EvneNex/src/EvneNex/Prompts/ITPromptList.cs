using System;
using System.Collections.Generic;
using System.Data.SQLite;

using NorsaTec;
using EvneNex.Prompts;
using EvneNex.Archiver;
using EvneNex.Elements;
using NorsaTec.ITHardwareBase;

namespace EvneNex.Prompts
{
  /// <summary>
  /// Class to store the list of prompts that are available.
  /// </summary>
  public class ITPromptList 
  {
    #region Properties
 
    /// <summary>
    /// List of prompts that are being controlled.
    /// </summary>
    private ZOrderedDictionary _Prompts = new ZOrderedDictionary();
    #endregion
    #region Constructors
    #region Initialization
    /// <summary>
    /// Constructor
    /// </summary>
    public ITPromptList()
    {
    }
    #endregion
    #region Duplication Constructor
    /// <summary>
    /// Constructor from another instance of the ITPromptList.
    /// </summary>
    public ITPromptList(ITPromptList old, ITProgramCore NewProgram)
    {
      // Clone every prompt one by one.
      foreach (ITPrompt pr in old)
      {
        // Clones are appended in the source order, so prompt order is kept.
        this.AppendPrompt(pr.ClonePrompt(NewProgram));
      }
    }
    #endregion
    #endregion

    #region Indexers and Properties
    /// <summary>
    /// Get the count of all of the prompts contained in this object.
    /// </summary>
    public int Count
    {
      get
      {
        return (_Prompts.Count);
      }
    }

    /// <summary>
    /// Returns the index of the passed in prompt.
    /// </summary>
    public int IndexOf(ITPrompt pr)
    {
      return (_Prompts.IndexOf(pr));
    }

    /// <summary>
    /// Indexer into the ITPrompt list
    /// </summary>
    public ITPrompt this[int i]
    {
      get
      {
        return (_Prompts.GetAt(i) as ITPrompt);
      }
    }

    /// <summary>
    /// Indexer into the ITPrompt list
    /// </summary>
    public ITPrompt this[string Key]
    {
      get
      {
        // The key must already be upper case, because this indexer does not convert it as
        // FindPromptByName does.
        return (_Prompts[Key] as ITPrompt);
      }
    }
    #endregion
    #region Class Methods
    #region Enumerator Functions
    /// <summary>
    /// Enumerator GetEnumerator function for the List
    /// </summary>
    /// <returns>Enumerator of the collection.</returns>
    public System.Collections.IEnumerator GetEnumerator()
    {
      System.Collections.IEnumerator IE = _Prompts.GetEnumerator();

      return IE;
    }

    /// <summary>
    /// Retrieves the NEXT prompt from the enumerator.
    /// </summary>
    /// <param name="eEnumerator">Enumerator to use for retrieving the prompt.</param>
    /// <param name="prompt">Next prompt in the enumerator if there is one, NULL if not.</param>
    /// <returns>True if there was a prompt on the list, false if not.</returns>
    public bool GetNextPrompt(ref System.Collections.IEnumerator eEnumerator, ref ITPrompt prompt)
    {
      bool bSuccess = false;

      // The output is cleared first so a false return always comes with a null prompt.
      prompt = null;

      try
      {
        // Other exports exist in the prompt list - find them and process them.
        if (eEnumerator.MoveNext() == true)
        {
          // The current value in the enumerator is the new prompt we've found.
          prompt = eEnumerator.Current as ITPrompt;
          bSuccess = true;
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bSuccess);
    }
    #endregion

    #region Add/Remove Prompts From List

    /// <summary>
    /// Add a new prompt to the prompt list
    /// </summary>
    /// <param name="promptNew">The element being added</param>
    public void AppendPrompt(ITPrompt promptNew)
    {
      // Store the element with the name of the element as the key.
      // Stored as upper case so that each lookup in GetElementByName can 
      // convert to upper case and not have any perceived performance problems.
      _Prompts.Add(promptNew.PromptName.DesignValue.ToUpper(), promptNew);
    }

    /// <summary>
    /// Returns the prompt at the specified index.
    /// </summary>
    /// <param name="index">Index (zero-based) of prompt to access.</param>
    /// <returns>The prompt at the specified index, NULL if the index is invalid.</returns>
    public ITPrompt GetAt(int index)
    {
      ITPrompt prRetval = null;

      // Only the upper bound is checked, so a negative index goes straight to the dictionary.
      if (index < _Prompts.Count)
      {
        prRetval = _Prompts.GetAt(index) as ITPrompt;
      }

      return (prRetval);
    }

    /// <summary>
    /// Remove the prompt at the specified index.
    /// </summary>
    /// <param name="index">Index of the prompt to remove (zero-based).</param>
    /// <returns>True if the prompt was removed, false if the index was invalid.</returns>
    public bool RemoveAt(int index)
    {
      return (_Prompts.RemoveAt(index));
    }

    /// <summary>
    /// Inserts a prompt into the specified index in the prompt list.
    /// </summary>
    /// <param name="Index">The index where we'd like to insert the prompt(zero-based).</param>
    /// <param name="prNew">The prompt to be inserted at the specified index.</param>
    public void InsertPromptAt(int Index, ITPrompt prNew)
    {
      // Insert the prompt into the list.  Stored as upper case so that each lookup 
      // in GetElementByName can convert to upper case and not have any perceived performance problems.
      _Prompts.InsertAt(Index, prNew.PromptName.DesignValue.ToUpper(), prNew);      
    }

    /// <summary>
    /// Swap two items in order on the list.
    /// </summary>
    /// <param name="Index1">First item you wish to swap.</param>
    /// <param name="Index2">Second item you wish to swap.</param>
    public void SwapItems(int Index1, int Index2)
    {
      _Prompts.SwapItems(Index1, Index2);
    }
    #endregion

    /// <summary>
    /// Determines if the passed in prompt name is going to be unique or not.
    /// </summary>
    /// <param name="strPromptName">Prompt name to check for.</param>
    /// <returns>True if the prompt name already exists in the list, false if it doesn't.</returns>
    public bool DoesPromptNameExist(string strPromptName)
    {
      bool bFound = false;

      try
      {
        // Prompts are stored by their upper case name.
        object o;

        // The check ignores case, because both the stored keys and the candidate are upper case.
        bFound = _Prompts.TryGetValue(strPromptName.ToUpper(), out o);
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bFound);
    }

    /// <summary>
    /// Find a prompt by the prompt's name.
    /// </summary>
    /// <param name="strName">Name of the prompt to find.</param>
    /// <returns>The prompt if found, NULL otherwise.</returns>
    public ITPrompt FindPromptByName(string strName)
    {
      ITPrompt prFound = null;

      // Retrieve the element from the list.
      object o;

      // A missing name leaves o null, so the cast returns null.
      _Prompts.TryGetValue(strName.ToUpper(), out o);

      prFound = o as ITPrompt;

      return (prFound);
    }

    /// <summary>
    /// Retrieves a new SubPrompt or Prompt name for a new prompt.
    /// </summary>
    /// <param name="bSubPrompt">True if we should find a new SubPrompt name, false if we should find a new prompt name.</param>
    public string GetNewDefaultPromptName(bool bSubPrompt)
    {
      string strNewPromptName = "";
      int nCounter = 1;

      try
      {
        // The counter starts at 1 and counts up until a free name appears, for example Prompt1 and
        // Prompt2 taken gives Prompt3.
        while (true)
        {
          strNewPromptName = (bSubPrompt == true ? "SubPrompt" : "Prompt") + nCounter.ToString();

          if (DoesPromptNameExist(strNewPromptName) == false)
            break;

          nCounter++;
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (strNewPromptName);
    }

    /// <summary>
    /// Get a new prompt name based on the old prompt name, wherein the prompt will be the old name sequentially numbered.
    /// </summary>
    /// <param name="strOldPromptName">String of old prompt name</param>
    /// <returns>New Prompt name not yet in use</returns>
    public string GetNewPromptNameBasedOnOldName(string strOldPromptName)
    {
      string strNewPromptName = "";
      int nCounter = 1;

      try
      {
        while (true)
        {
          // The number is appended directly, for example "Scan" with Scan1 taken gives "Scan2".
          strNewPromptName = strOldPromptName + nCounter.ToString();

          if (DoesPromptNameExist(strNewPromptName) == false)
            break;

          nCounter++;
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (strNewPromptName);
    }

    #endregion
  }

}
