using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogLevel
    {
        Low,
        Normal,
        High
    }
    
    public static class Logger
    {
        // Event

        public static event Action<string> OnCategoryDetected = null;

        // Constants

        private const string NO_CATEGORY = "NONE";
        private const int MAX_LENGTH = 10000000;

        // Attributes

        static private List<string> s_ignoredLowCategories = new List<string>();
        static private Dictionary<string, bool> s_data = null;
        static private bool s_enabled = true;

        // Static

        static Logger()
        {
            s_data = new Dictionary<string, bool>();
        }

        // Methods

        [Conditional("LOG"), Conditional("UNITY_EDITOR")]
        static public void Log(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
#if LOG || UNITY_EDITOR
            if (OnCategoryDetected != null)
            {
                OnCategoryDetected(category);
            }

            if (!s_enabled)
            {
                return;
            }

            if (level == LogLevel.Low || level == LogLevel.Normal)
            {
                if (s_ignoredLowCategories.Contains(category))
                {
                    return;
                }
            }
            string messageStr = message == null ? "Null" : message.ToString();
            if (messageStr.Length > MAX_LENGTH)
            {
                messageStr = messageStr.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";
            }
            Debug.Log(string.Format("{0}*{1}", category, messageStr));
#endif
        }

        static public void LogError(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
#if LOG || UNITY_EDITOR
            if (OnCategoryDetected != null)
            {
                OnCategoryDetected(category);
            }
            
            if (!s_enabled)
            {
                return;
            }

            string messageStr = message == null ? "Null" : message.ToString();
            if (messageStr.Length > MAX_LENGTH)
            {
                messageStr = messageStr.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";
            }
            if (!s_ignoredLowCategories.Contains(category))
            {
                Debug.LogError(string.Format("{0}*{1}", category, messageStr));
            }
#endif
        }
        static public void LogWarning(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
#if LOG || UNITY_EDITOR
            if (OnCategoryDetected != null)
            {
                OnCategoryDetected(category);
            }

            if (!s_enabled)
            {
                return;
            }

            string messageStr = message == null ? "Null" : message.ToString();
            if (messageStr.Length > MAX_LENGTH)
            {
                messageStr = messageStr.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";
            }
            if (!s_ignoredLowCategories.Contains(category))
            {
                Debug.LogWarning(string.Format("{0}*{1}", category, messageStr));
            }
#endif
        }

        static public void ActivateCategory(string category, bool enabled)
        {
            if (OnCategoryDetected != null)
            {
                OnCategoryDetected(category);
            }

            s_data[category] = enabled;

            if (enabled && s_ignoredLowCategories.Contains(category))
            {
                s_ignoredLowCategories.Remove(category);
            }
            else if (!s_ignoredLowCategories.Contains(category) && !enabled)
            {
                s_ignoredLowCategories.Add(category);
            }
        }

        static public void EnableOutput(bool enable)
        {
            s_enabled = enable;
        }

        static public void LoadSettings(LoggerHolder holder)
        {
            EnableOutput(holder.Content.LogEnabled);
            foreach (ActivableCategory category in holder.Content.BooleanCategories)
            {
                ActivateCategory(category.CategoryName, category.Enabled);
            }
        }
    };
}
