using System;
using UnityEngine;
using Logger = UnityEngine.Logger;

// The game's part: it listens for categories, switches "AI" off and logs as it plays.
Logger.OnCategoryDetected += category => Console.WriteLine("(category used: " + category + ")");
Logger.ActivateCategory("AI", false);

Logger.Log("Game started");
Logger.Log("Player spawned", LogLevel.Low, "Player");
Logger.LogWarning("Health low", LogLevel.Normal, "Player");
Logger.Log("Path computed", LogLevel.Normal, "AI");
Logger.Log("Enemy lost its target", LogLevel.High, "AI");
Logger.LogWarning("Enemy stuck", LogLevel.High, "AI");
Logger.LogError("Save file missing", LogLevel.High, "Save");

Logger.EnableOutput(false);
Logger.LogError("Not shown", LogLevel.High, "Save");
