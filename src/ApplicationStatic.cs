/*
 * Holds global static state shared across scenes: the active guide path, the active tool, the
 * drawn objects and the parsed image guides. Init fills ImageGuides once from XML text assets, and
 * Step keeps progress in PlayerPrefs under a key built from Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

public static class ApplicationStatic
{
    //=============== CONSTS ==========================
    public const string IMAGES_ROOT_DIRECTORY = "Assets/Resources/Images/";
    
    //=============== PROPERTIES ======================

    public static List<string> Steps;

    public static string ActiveGuidePath = String.Empty;
    public static Tools ActiveTool = Tools.Move;
	
	public static XElement[] ImageGuides;
	
	
    public static string GetResourcesImagesFolder ()
    {
        // Gives a path relative to the Resources folder, which is the form Resources.Load takes.
        return ActiveGuidePath.Replace("Assets/Resources/", string.Empty);
    }

    public static List<GameObject> DrawedElements = new List<GameObject>();

    public static string Name = String.Empty;

    public static int Step
    {
        get
        {
            return PlayerPrefs.GetInt(Name + ".Step");
        }
        set
        {
            PlayerPrefs.SetInt(Name + ".Step", value);
        }
    }
	
	public static void Init(){
		// Loads only while the array is empty, and sorts guides by the difficult element's text
		// compared as strings.
		if (ImageGuides == null || ImageGuides.Length == 0)
			ImageGuides = Resources.LoadAll<TextAsset>("Images").Select(x => XDocument.Parse(x.text).Root).OrderBy(x => x.Element("difficult").Value).ToArray();
	}


}
