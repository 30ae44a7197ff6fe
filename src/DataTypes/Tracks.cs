/*
 * Holds one track's settings in public fields, filled either one by one after the empty
 * constructor or all at once through the seven-argument constructor.
 */
using UnityEngine;

namespace DataTypes{
	public class Tracks {
		public string id;
		public bool showInLevelSelect;
		public int unlockDistance;
		public string levelNameCopy;
		public string leaderboardID;
		public string bannerName;

		public string prefabName;

		/// <summary>
		/// Leaves the strings null, the flag false and the distance zero until set.
		/// </summary>
		public Tracks() {

		}

		/// <summary>
		/// Copies each argument unchanged into its matching field.
		/// </summary>
		public Tracks (string id, bool showInLevelSelect, int unlockDistance, string levelNameCopy, string leaderboardID, string bannerName, string prefabName)
		{
			this.id = id;
			this.showInLevelSelect = showInLevelSelect;
			this.unlockDistance = unlockDistance;
			this.levelNameCopy = levelNameCopy;
			this.leaderboardID = leaderboardID;
			this.bannerName = bannerName;

			this.prefabName = prefabName;
		}
	}
}
