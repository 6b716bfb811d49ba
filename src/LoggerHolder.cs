using System.Collections.Generic;

using UnityEngine;

[System.Serializable]
public class ActivableCategory
{
    // Attributes
    
    public string CategoryName;
    /// <summary>
    /// False means the category was switched off and should be ignored at runtime.
    /// </summary>
    public bool Enabled;

    // Constructor

    public ActivableCategory(string category, bool enable)
    {
        CategoryName = category;
        Enabled = enable;
    }
}

[System.Serializable]
public class LoggerSettingsData
{
    // Editor settings data

    public List<ActivableCategory> BooleanCategories;
    /// <summary>
    /// Stays true when no saved asset sets it, so logging is on unless turned off.
    /// </summary>
    public bool LogEnabled = true;
    public bool AllCategoriesShown = true;
}

/// <summary>
/// This ScriptableObject is used by the Logger.
/// It saves the status of the different logging categories.
/// </summary>
public class LoggerHolder : ScriptableObject
{
    // Attributes

    public LoggerSettingsData Content;
}
