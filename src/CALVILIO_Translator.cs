using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The interface texts of one language, read from the XML of Info/TranslationDATAS: one string element a
/// key (name), one attribute a language of CALVILIO_GameView.sLanguages.
/// </summary>
public class CALVILIO_Translator
{
	private Dictionary<string, string> pTexts = new Dictionary<string, string>();

	public CALVILIO_Translator(string sXml, string sLanguage, bool bIsFilePath)
	{
		XmlDocument pXml = new XmlDocument();
		pXml.LoadXml(sXml);
		foreach (XmlElement pNode in pXml.DocumentElement.GetElementsByTagName("string"))
		{
			// A text missing in the chosen language falls back to the English one.
			pTexts[pNode.GetAttribute("name")] = pNode.HasAttribute(sLanguage) ? pNode.GetAttribute(sLanguage) : pNode.GetAttribute("English");
		}
	}

	// A key with no text comes back as it is, so the screen shows the key rather than nothing.
	public string getString(string sKey)
	{
		string sText;
		if (pTexts.TryGetValue(sKey, out sText))
		{
			return sText;
		}
		Debug.LogWarning("CALVILIO_Translator: no text for " + sKey);
		return sKey;
	}
}
