/*
 * Supplies a list of description entries and looks up an entry by its key, where the key is the
 * text before the first colon.
 */
using System;
using System.Collections.Generic;

namespace CalculationLibrary
{
    public class DescriptionText
    {
        /// <summary>
        /// Returns a new list of exactly 32 entries in fixed order each time it is called.
        /// </summary>
        public List<string> GetDescriptionList()
        {
            List<string> mainObjText = new List<string>();
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            mainObjText.Add("");
            return mainObjText;
        }

        /// <summary>
        /// Returns the whole first entry whose text before the first colon equals objText, key
        /// included. If no entry matches, it returns an empty string, and a list with duplicate
        /// keys yields only the earliest one.
        /// </summary>
        public string GetDescriptionText(string objText, List<string> descriptionList)
        {
            string text = "";
            for (int i = 0; i < descriptionList.Count; i++)
            {
                string[] strAry = descriptionList[i].Split(':');
                if (strAry[0] == objText)
                {
                    text = descriptionList[i];
                    break;
                }
            }
            return text;
        }
    }
}
