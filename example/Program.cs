using System;
using System.Collections.Generic;
using UnityEngine;
using Logger = UnityEngine.Logger;

// The game's part: it listens for categories, loads settings that switch "AI" off and logs as it plays.
Logger.OnCategoryDetected += category => Console.WriteLine("(category used: " + category + ")");
// The saved settings, as Unity hands in the LoggerHolder asset.
LoggerHolder holder = new LoggerHolder();
holder.Content = new LoggerSettingsData();
holder.Content.BooleanCategories = new List<ActivableCategory> { new ActivableCategory("Player", true), new ActivableCategory("AI", false) };
Logger.LoadSettings(holder);

Logger.Log("Game started");
Logger.Log("Player spawned", LogLevel.Low, "Player");
Logger.LogWarning("Health low", LogLevel.Normal, "Player");
Logger.Log("Path computed", LogLevel.Normal, "AI");
Logger.Log("Enemy lost its target", LogLevel.High, "AI");
Logger.LogWarning("Enemy stuck", LogLevel.High, "AI");
Logger.LogError("Save file missing", LogLevel.High, "Save");

Logger.EnableOutput(false);
Logger.LogError("Not shown", LogLevel.High, "Save");
