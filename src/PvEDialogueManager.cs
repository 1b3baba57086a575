/*
 * A single shared instance looks up a stage's dialogue row in SceneDialog with a fresh query on
 * every call and keeps only the first row. It splits each non-empty dialogue string into its
 * Parsed array. It returns null when no row matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class PvEDialogueManager
{

    private PvEDialogueManager()
    {
    }


    public static readonly PvEDialogueManager Instance = new PvEDialogueManager();




    public DialogConfig GetDialogueConfig(int stageID)
    {

        string sql = string.Format("select * from SceneDialog where ID = {0}", stageID);
        List<DialogConfig> queryResult = StaticDatabase.Instance.queryData<DialogConfig>(sql);
        if (queryResult != null && queryResult.Count > 0)
        {
            // A null or empty string leaves its Parsed array as the query returned it.
            if (!string.IsNullOrEmpty(queryResult[0].Dialogue1))
            {
                // Splitting is on '\n' only, so "a\nb" gives ["a","b"], and a "\r\n" break leaves
                // '\r' on the end of the piece before it.
                queryResult[0].DialogueParsed1 = queryResult[0].Dialogue1.Split('\n'); 
            }

            if (!string.IsNullOrEmpty(queryResult[0].Dialogue2))
            {
                queryResult[0].DialogueParsed2 = queryResult[0].Dialogue2.Split('\n');
            }

            if (!string.IsNullOrEmpty(queryResult[0].Dialogue3))
            {
                queryResult[0].DialogueParsed3 = queryResult[0].Dialogue3.Split('\n');
            }

            if (!string.IsNullOrEmpty(queryResult[0].WinDialogue))
            {
                queryResult[0].WinDialogueParsed = queryResult[0].WinDialogue.Split('\n');
            }

            if (!string.IsNullOrEmpty(queryResult[0].LoseDialogue1))
            {
                queryResult[0].LoseDialogueParsed1 = queryResult[0].LoseDialogue1.Split('\n');
            }

            return queryResult[0];
        }

        return null;
    }
}
