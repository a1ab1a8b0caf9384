/*
 * Checks the tracking-value store on its own: recent values per parameter, parameter sets per
 * tool, and the cache that is stored and loaded as settings XML under the run's own folder.
 */
using System.Linq;
using C2Common;
using Xunit;

namespace MessageComposition.Dialogs.Tests
{
	public class TrackingTests
	{
		public TrackingTests()
		{
			Ui.UseOwnSettingsFolder();
		}

		[Fact]
		public void ParamValuesKeepTheFiveNewestAndIgnoreARepeat()
		{
			var values = new TrackingParamValues("UTM_Source");
			// Trace: a to e fill five slots, and the repeated c is ignored without moving; f then
			// pushes out a, leaving b, c, d, e, f.
			foreach (string strValue in new[] { "a", "b", "c", "d", "e", "c", "f" })
				values.Add(strValue);

			Assert.Equal("utm_source", values.ParamName);
			Assert.Equal(new[] { "b", "c", "d", "e", "f" }, values.Values);
		}

		[Fact]
		public void ToolParamsMatchNamesIgnoringCase()
		{
			var toolParams = new TrackingToolParams("Google Analytics");
			toolParams.AddParam("utm_source", "a");
			// Both spellings land in one parameter entry, and either spelling finds it.
			toolParams.AddParam("UTM_SOURCE", "b");

			Assert.Equal("google analytics", toolParams.TrackingToolName);
			Assert.Equal(new[] { "a", "b" }, toolParams.GetParams("utm_source").Values);
			Assert.Equal(new[] { "a", "b" }, toolParams.GetParams("UTM_SOURCE").Values);
			Assert.Single(toolParams.Params);
		}

		[Fact]
		public void CacheFindsToolsIgnoringCaseAndSurvivesStoreAndLoad()
		{
			var cache = new TrackingParamsCache();
			cache.GetTrackingToolCache("Woopra").AddParam("woo_source", "mail");
			Assert.Same(cache.GetTrackingToolCache("Woopra"), cache.GetTrackingToolCache("WOOPRA"));

			var loader = new SettingsLoaderT<TrackingParamsCache>();
			// The path is relative to the settings folder, as the file check below shows.
			loader.Store("Tests\\cache.xml", cache);
			var loaded = (TrackingParamsCache)loader.Load("Tests\\cache.xml", false);

			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Ui.SettingsFolder, "Tests", "cache.xml")));
			Assert.Equal(new[] { "mail" }, loaded.GetTrackingToolCache("woopra").GetParams("woo_source").Values);
		}
	}
}
