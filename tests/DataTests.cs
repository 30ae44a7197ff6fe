/*
 * Tests the game's data sheets: reloading them from a sheet server, reading copy in the chosen
 * language, and the car lookups. Each test gets a fresh temp folder, and SHEETS_URL points at it,
 * so Serve can drop a .tsv file that Data.Reload will fetch. A second test runs a loopback HTTP
 * server instead. Reload calls back only after EngineLoop.Step has run the per-sheet loaders.
 * Dispose puts fresh sheets and English back in the shared static state, so one test's changes do
 * not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// The data sheets, their reload from the sheet server, the copy in each language and the car lookups.
/// </summary>
public class DataTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets its own uniquely named folder.
	/// </summary>
	readonly string _dir = Path.Combine(Path.GetTempPath(), "data-sheets-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Counts how many times the reload callback fires; every test expects exactly one call.
	/// </summary>
	int _calls;

	public DataTests()
	{
		Harness.Boot();
		Directory.CreateDirectory(_dir);
		// The trailing slash keeps the folder itself as the base that sheet names plus ".tsv" are
		// appended to.
		Environment.SetEnvironmentVariable("SHEETS_URL", new Uri(_dir + "/").AbsoluteUri);
	}

	/// <summary>
	/// Every sheet is replaced with a fresh instance because the tests overwrite rows in place and
	/// change the language through static fields.
	/// </summary>
	public void Dispose()
	{
		Environment.SetEnvironmentVariable("SHEETS_URL", null);
		Application.systemLanguage = SystemLanguage.English;
		DTranslation.language = DTranslation.eLanguage.en;
		Data.GAMEDATA = new DataTypes.SheetGAMEDATA();
		Data.copy = new DataTypes.SheetCopy();
		Data.UPDATES = new DataTypes.SheetUPDATES();
		Data.leaderboard = new DataTypes.SheetLeaderboard();
		Data.quote = new DataTypes.SheetQuote();
		Data.shareText = new DataTypes.SheetShareText();
		Data.achievement = new DataTypes.SheetAchievement();
		Directory.Delete(_dir, true);
	}

	void Serve(string sheet, string text)
	{
		File.WriteAllText(Path.Combine(_dir, sheet + ".tsv"), text);
	}

	/// <summary>
	/// One folder serves five sheets, each testing a different parse rule: typed headers, "1" read
	/// as true, CRLF line ends, an escaped newline, an HTML page and a surplus cell.
	/// </summary>
	[Fact]
	public void Reload_ReplacesServedSheets_KeepsTheOthers_CallsBackOnceAfterAllSeven()
	{
		Serve("Copy", "string id\tbool overrideToAllcaps\tstring en\tstring fr\nshare\tfalse\tSend it\tEnvoyer\non\t1\tYes\tOui\n");
		Serve("Leaderboard", "id\tandroidID\r\nnone\t\r\nbest_gym\tLB_GYM\r\n");
		Serve("ShareText", "string id\teShareType shareType\tstring shareString\ncrap_9\tCrap\tOnly ^m\\non a *\n");
		Serve("UPDATES", "<html>not a sheet</html>\n");
		Serve("GAMEDATA", "id\tvalue\nversion\t2\textra cell\n");
		// These rows are captured before the reload so Assert.Same can later prove the rows were
		// kept, not rebuilt.
		DataTypes.Achievement selfie = Data.achievement.share_photo;
		DataTypes.Entry quote = Data.quote.quote1;
		DataTypes.Entry latest = Data.UPDATES.latest;

		Data.Reload(() => _calls++);
		// The callback is not synchronous: it waits for the engine loop.
		Assert.Equal(0, _calls);
		EngineLoop.Step();
		Assert.Equal(1, _calls);
		// A further wait must not produce a second callback.
		Program.Wait(0.5f);

		Assert.Equal(1, _calls);
		Assert.Equal(2, Data.copy.Length);
		Assert.Equal("Send it", Data.copy.share.copy);
		// The "on" row's override cell is "1", which counts as true, so "Yes" comes back
		// upper-cased.
		Assert.Equal("YES", Data.copy.on.copy);
		Assert.Null(Data.copy["available"]);
		Assert.Equal("LB_GYM", (string)Data.leaderboard.best_gym);
		// A served sheet is replaced whole, so ids missing from the file, such as best_ice, read
		// as null.
		Assert.Null(Data.leaderboard.best_ice);
		Types.ShareText crap = Assert.Single(Data.shareText.ToArray());
		Assert.Equal(Types.ShareText.eShareType.Crap, crap.shareType);
		// The file holds a backslash followed by n, and the loader turns that pair into a real
		// newline.
		Assert.Equal("Only ^m\non a *", crap.shareString);
		// The extra cell after "2" is ignored rather than rejecting the row.
		Assert.Equal("2", Data.GAMEDATA.version.value);
		// Not served, not a sheet: the rows stay.
		Assert.Same(selfie, Data.achievement.share_photo);
		Assert.Same(quote, Data.quote.quote1);
		Assert.Same(latest, Data.UPDATES.latest);
	}

	[Fact]
	public void Reload_FromLoopbackServer_ShowsLoadingLabels_AndKeepsRowsOnABadCell()
	{
		// Binding to port 0 gets a free port from the OS, which is released so HttpListener can
		// take it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/sheets/");
		server.Start();
		// The background loop answers three sheets and sends 404 for the rest. GetContext throws
		// once the server stops, which ends the task.
		Task.Run(() =>
		{
			while (server.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = server.GetContext(); } catch (Exception) { return; }
				string path = ctx.Request.Url.AbsolutePath;
				string body = null;
				if (path == "/sheets/Copy.tsv") body = "id\ten\nshare\tShared\n";
				// The column that matches no field is ignored, and the row still loads its
				// androidID.
				if (path == "/sheets/Achievement.tsv") body = "id\tandroidID\tnotAField\nselfie\tX\t\n";
				if (path == "/sheets/ShareText.tsv") body = "id\tshareType\tshareString\nx\tNoSuchType\ty\n";
				ctx.Response.StatusCode = body == null ? 404 : 200;
				byte[] b = System.Text.Encoding.UTF8.GetBytes(body ?? "not found");
				ctx.Response.OutputStream.Write(b, 0, b.Length);
				ctx.Response.Close();
			}
		});
		try
		{
			Environment.SetEnvironmentVariable("SHEETS_URL", "http://127.0.0.1:" + port + "/sheets/");
			DataTypes.Leaderboard gym = Data.leaderboard.best_gym;
			int shareTexts = Data.shareText.Length;

			Data.Reload(() => _calls++);
			// Reload creates one Data_load object per sheet, seven in all, each labelled with its
			// sheet name.
			Assert.Equal(new[] { "Achievement", "Copy", "GAMEDATA", "Leaderboard", "Quote", "ShareText", "UPDATES" },
				EngineLoop.Objects.Select(o => o.GetComponent<Data_load>()).Where(l => l != null).Select(l => l.label).OrderBy(l => l, StringComparer.Ordinal));
			EngineLoop.Step();

			Assert.Equal(1, _calls);
			// While loading, each loader draws a "Loading <sheet>" label.
			Assert.Contains("Loading Copy", GUI.labels);
			Assert.Equal("Shared", Data.copy.share.copy);
			Assert.Equal("X", Data.achievement["selfie"].androidID);
			// 404 and a cell its column cannot hold (an unknown share type): those rows stay.
			Assert.Same(gym, Data.leaderboard.best_gym);
			// An enum cell that fails to parse discards the whole ShareText sheet, so the old row
			// count stays.
			Assert.Equal(shareTexts, Data.shareText.Length);

			EngineLoop.Step();
			// A second step removes the finished loaders without calling back again.
			Assert.DoesNotContain(EngineLoop.Objects, o => o.GetComponent<Data_load>() != null);
			Assert.Equal(1, _calls);
		}
		finally
		{
			// Stopping the server makes the pending GetContext throw, so the background loop
			// exits.
			server.Stop();
		}
	}

	[Fact]
	public void Reload_WithoutServerSetting_KeepsRowsAndCallsBack()
	{
		// With no server setting, Reload still calls back but leaves every row as it was.
		Environment.SetEnvironmentVariable("SHEETS_URL", null);
		DTranslation share = Data.copy.share;

		Data.Reload(() => _calls++);
		EngineLoop.Step();

		Assert.Equal(1, _calls);
		Assert.Same(share, Data.copy.share);
	}

	[Fact]
	public void Copy_FollowsTheChosenLanguage_WithUpperCaseOverride()
	{
		Assert.Equal("Share", GE_CopyDeck.Share);
		GE_GameSettings.chosenLanguage = DTranslation.eLanguage.de;
		Assert.Equal("Teilen", GE_CopyDeck.Share);
		// The expected text is asserted exactly as the data holds it for this row id.
		Assert.Equal("Tag 3", GE_CopyDeck.DailyRewardsDay2Title);
		Assert.Equal("Partager", Data.copy.share.GetCopy(DTranslation.eLanguage.fr));
		Assert.Equal("Vroom", Data.copy.on.GetCopy(DTranslation.eLanguage.car));

		// Every language of every row is filled, and each language's name is its own.
		foreach (DTranslation row in Data.copy)
			foreach (DTranslation.eLanguage lang in Enum.GetValues(typeof(DTranslation.eLanguage)))
				Assert.False(string.IsNullOrEmpty(row.GetCopy(lang)), row.id + " " + lang);
		Assert.Equal("Русский", Data.copy.setting_languagetranslated.GetCopy(DTranslation.eLanguage.ru));

		// Setting the override on the shared row upper-cases the current-language copy but not
		// GetCopy; Dispose replaces the sheet afterwards.
		Data.copy.share.overrideToAllcaps = true;
		Assert.Equal("TEILEN", GE_CopyDeck.Share);
		Assert.Equal("Teilen", Data.copy.share.GetCopy(DTranslation.eLanguage.de));
	}

	[Fact]
	public void Vars_ListVars_Indexer_ToArray_FormatTheCopy()
	{
		// The expected values show that Vars and ListVars fill the placeholders in string.Format
		// style, and a call with too few arguments throws FormatException. The indexer and ToArray
		// split the copy at ", ", and an index past the end returns the whole string.
		DTranslation t = new DTranslation { id = "t", en = "{0} m, {1} coins", overrideToAllcaps = true };

		Assert.Equal("12 M, 3 COINS", t.Vars(12, 3));
		Assert.Equal("{0} M, {1} COINS", t.Vars());
		Assert.Equal("A M, B COINS", t.ListVars(new List<string> { "A", "B" }));
		Assert.Equal("{0} M, {1} COINS", t.ListVars(null));
		Assert.Equal("{1} COINS", t[1]);
		Assert.Equal("{0} M, {1} COINS", t[2]);
		Assert.Equal(new[] { "{0} M", "{1} COINS" }, t.ToArray());
		Assert.Throws<FormatException>(() => t.Vars(1));
	}

	/// <summary>
	/// Builds the expected Arabic text in the reversed order that a left-to-right renderer needs.
	/// </summary>
	static string Reversed(string s) { return new string(s.Reverse().ToArray()); }

	/// <summary>
	/// Arabic letter runs are reversed, while digits and Latin text keep their order; the runs
	/// themselves are laid out from the end. So "النقاط {0} (GT-R 86)" with 5 gives "(GT-R 86) 5 "
	/// followed by the reversed word.
	/// </summary>
	[Fact]
	public void Arabic_IsReorderedForTheLeftToRightRenderer()
	{
		GE_GameSettings.chosenLanguage = DTranslation.eLanguage.ar;

		Assert.Equal(Reversed("العربية"), Data.copy.setting_languagetranslated.copy);
		Assert.Equal("3 " + Reversed("اليوم"), GE_CopyDeck.DailyRewardsDay2Title);
		DTranslation points = new DTranslation { ar = "النقاط {0} (GT-R 86)" };
		Assert.Equal("(GT-R 86) 5 " + Reversed("النقاط"), points.Vars(5));
		Assert.Equal("English", Data.copy.setting_languagetranslated.GetCopy(DTranslation.eLanguage.en));
	}

	/// <summary>
	/// A first boot takes the system language, and a restart keeps the stored choice. Calling
	/// SetLanguage directly reads the system language again; Dutch has no entry, so it falls back
	/// to en.
	/// </summary>
	[Fact]
	public void FirstStart_TakesTheSystemLanguage_LaterStartsKeepTheStoredOne()
	{
		Application.systemLanguage = SystemLanguage.Japanese;
		Harness.Boot();
		Assert.Equal(DTranslation.eLanguage.ja, GE_GameSettings.chosenLanguage);
		Assert.Equal("シェア", GE_CopyDeck.Share);

		Application.systemLanguage = SystemLanguage.German;
		Harness.Restart();
		Assert.Equal("シェア", GE_CopyDeck.Share);

		Application.systemLanguage = SystemLanguage.Dutch;
		DTranslation.SetLanguage();
		Assert.Equal(DTranslation.eLanguage.en, GE_GameSettings.chosenLanguage);
		Application.systemLanguage = SystemLanguage.ChineseTraditional;
		DTranslation.SetLanguage();
		Assert.Equal("分享", GE_CopyDeck.Share);
	}

	/// <summary>
	/// GetCar matches on DataID, which is "HondaS2000" for the row whose id is "wasp". The static
	/// lastCar holds the last hit and stays set after a miss.
	/// </summary>
	[Fact]
	public void GetCar_FindsByDataID_CachesTheLastHit_MissReturnsNull()
	{
		DCars zen = Data.Cars.GetCar("ZenGTR");
		Assert.Same(Data.Cars.ZenGTR, zen);
		DCars honda = Data.Cars.GetCar("HondaS2000");
		Assert.Equal("wasp", honda.id);
		Assert.Null(Data.Cars.GetCar("nope"));

		// Cached by DataID alone: another sheet hands back the first sheet's row.
		DataTypes.SheetCars other = new DataTypes.SheetCars();
		// The cache is keyed only by DataID, so a second sheet gets the first sheet's cached row.
		Assert.Same(honda, other.GetCar("HondaS2000"));
		Assert.NotSame(other.wasp, honda);
		Assert.Null(other.GetCar("nope"));
		Assert.Same(honda, CarsExtensionMethods.lastCar);
		// A different DataID misses the cache, so the lookup searches this sheet's own rows.
		Assert.Same(other[0], other.GetCar("iScream"));
	}

	[Fact]
	public void IsFreeButLocked_OnlyForUnownedCarsWithNothingUnlockingThem()
	{
		Assert.True(Data.Cars.ZenGTR.IsFreeButLocked());
		Assert.False(Data.Cars.iScream.IsFreeButLocked());
		Assert.False(Data.Cars.Hamburghini.IsFreeButLocked());
		Assert.False(Data.Cars.RandomCar.IsFreeButLocked());

		// Once ZenGTR is unlocked it is no longer free but locked.
		GE_GameSettings.unlockCar("ZenGTR");
		Assert.False(Data.Cars.ZenGTR.IsFreeButLocked());
	}
}
