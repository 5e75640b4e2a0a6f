/*
 * Each data class is kept in its own XML file named after the type, for example OptionData.xml,
 * and is written and read with DataContractSerializer. Load catches every exception, so a missing,
 * corrupt or unreadable file quietly gives new T(), which the next save writes over the old file.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// Lädt und speichert Optionen, Highscores und Achievments in World, je eine Datei unter
/// Application.persistentDataPath. Eine fehlende oder unlesbare Datei gibt frische Daten.
/// </summary>
public static class SaveHandler
{
	public static void LoadOptionsData() { World.optionsData = Load<OptionData>(); }
	public static void SaveOptionsData() { Save(World.optionsData); }

	public static void LoadHighScoreData() { World.highScoreData = Load<HighScoreData>(); }
	public static void SaveHighScoreData() { Save(World.highScoreData); }

	public static void LoadAchievmentData() { World.achievmentData = Load<AchievmentData>(); }
	public static void SaveAchievmentData() { Save(World.achievmentData); }

	private static string Datei(Type type)
	{
		return Path.Combine(Application.persistentDataPath, type.Name + ".xml");
	}

	private static T Load<T>() where T : new()
	{
		try
		{
			using (FileStream stream = File.OpenRead(Datei(typeof(T))))
			{
				return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
			}
		}
		catch (Exception)
		{
			return new T();
		}
	}

	private static void Save<T>(T data)
	{
		// File.Create empties an existing file first, so a write that fails midway leaves a file
		// that the next Load turns into fresh data.
		using (FileStream stream = File.Create(Datei(typeof(T))))
		{
			new DataContractSerializer(typeof(T)).WriteObject(stream, data);
		}
	}
}
