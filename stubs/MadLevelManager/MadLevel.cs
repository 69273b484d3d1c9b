// Replacement for the level-manager asset: the current level, the level list and the profile,
// written from what park and destroyObjt call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public enum Type
		{
			Other,
			Level
		}

		static MadLevelConfiguration configuration;
		static MadLevelConfiguration.Level current;
		static int extension;

		/// <summary>
		/// The game's level list, levels.txt beside the program, read on first use.
		/// </summary>
		public static MadLevelConfiguration activeConfiguration {
			get {
				if (configuration == null)
					configuration = MadLevelConfiguration.Load (Path.Combine (AppContext.BaseDirectory, "levels.txt"));
				return configuration;
			}
		}

		public static string arguments {
			get { return current?.arguments; }
		}

		public static string currentLevelName {
			get { return current?.name; }
		}

		public static string currentGroupName {
			get { return current == null ? null : activeConfiguration.groups [current.groupId].name; }
		}

		public static bool hasExtension {
			get { return current.extensionScenes.Length > 0; }
		}

		/// <summary>
		/// Makes that level current and loads its scene.
		/// </summary>
		public static void LoadLevelByName (string levelName)
		{
			current = activeConfiguration.FindLevelByName (levelName);
			extension = 0;
			Application.LoadLevel (current.sceneName);
		}

		public static bool CanContinue ()
		{
			return extension < current.extensionScenes.Length;
		}

		public static void Continue ()
		{
			Application.LoadLevel (current.extensionScenes [extension++]);
		}

		public static bool HasNextInGroup (Type type)
		{
			return NextInGroup (type) != null;
		}

		public static void LoadNextInGroup (Type type)
		{
			LoadLevelByName (NextInGroup (type).name);
		}

		static MadLevelConfiguration.Level NextInGroup (Type type)
		{
			return activeConfiguration.levels.Where (l => l.groupId == current.groupId && l.type == type && l.order > current.order).OrderBy (l => l.order).FirstOrDefault ();
		}
	}

	public class MadLevelConfiguration
	{
		public List<Group> groups = new List<Group> ();
		public List<Level> levels = new List<Level> ();

		public Level FindLevelByName (string levelName)
		{
			return levels.Find (l => l.name == levelName);
		}

		public Group FindGroupByName (string groupName)
		{
			return groups.Find (g => g.name == groupName);
		}

		/// <summary>
		/// One level a line, in order, tab-separated: group, name, type, scene, arguments, then any
		/// extension scenes. Lines starting with # are comments.
		/// </summary>
		internal static MadLevelConfiguration Load (string path)
		{
			MadLevelConfiguration configuration = new MadLevelConfiguration ();
			foreach (string line in File.ReadLines (path).Where (l => l.Trim () != "" && !l.StartsWith ("#"))) {
				string[] fields = line.Split ('\t');
				Group group = configuration.FindGroupByName (fields [0]);
				if (group == null) {
					group = new Group { id = configuration.groups.Count, name = fields [0] };
					configuration.groups.Add (group);
				}
				configuration.levels.Add (new Level {
					groupId = group.id,
					name = fields [1],
					type = (MadLevel.Type)Enum.Parse (typeof(MadLevel.Type), fields [2]),
					sceneName = fields [3],
					arguments = fields.Length > 4 ? fields [4] : "",
					extensionScenes = fields.Skip (5).ToArray (),
					order = configuration.levels.Count
				});
			}
			return configuration;
		}

		public class Group
		{
			public int id;
			public string name;
		}

		public class Level
		{
			public string name;
			public int groupId;
			public MadLevel.Type type;
			public int order;
			public string sceneName;
			public string arguments = "";
			public string[] extensionScenes = new string[0];
		}
	}

	public static class MadLevelProfile
	{
		/// <summary>
		/// Kept in PlayerPrefs, the profile's store, as "level_NAME_completed".
		/// </summary>
		public static void SetCompleted (string levelName, bool completed)
		{
			PlayerPrefs.SetInt ("level_" + levelName + "_completed", completed ? 1 : 0);
			PlayerPrefs.Save ();
		}
	}
}
