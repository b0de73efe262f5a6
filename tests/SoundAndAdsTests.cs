/*
 * xUnit tests that drive scenes through the Play helpers. They check that music and effects obey
 * the check_music and check_sound PlayerPrefs, and that one forAdd ad object survives scene
 * changes, toggles its two banners separately and loads new interstitials after showing them.
 * Steps within a test depend on the state left by earlier steps.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class SoundAndAdsTests : Play
{
	[Fact]
	public void music_and_effects_follow_their_settings ()
	{
		run ("splash1 sound_check");
		// Stopping the click first means the assertion after Play reflects only whether Play
		// started it again.
		sound.click.Stop ();
		run ("splash1 Play");
		Assert.False (sound.click.isPlaying);
		PlayerPrefs.SetInt ("check_music", 0);
		run ("choosegun1 Back");
		Assert.False (sound.menu_music.isPlaying);
		enter (1, 1);
		Assert.False (sound.menu_music.isPlaying);
		Assert.False (sound.play_music.isPlaying);
		run ("gun pointerdown");
		Assert.False (sound.machine_gun.isPlaying);
		PlayerPrefs.SetInt ("check_sound", 1);
		PlayerPrefs.SetInt ("check_music", 1);
		// With both prefs set to 1, the restarted level plays only level music; select_level then
		// swaps it back to menu music.
		run ("Main Camera restart");
		Assert.True (sound.play_music.isPlaying);
		Assert.False (sound.menu_music.isPlaying);
		run ("gun pointerdown");
		Assert.True (sound.machine_gun.isPlaying);
		run ("Main Camera select_level");
		Assert.True (sound.menu_music.isPlaying);
		Assert.False (sound.play_music.isPlaying);
	}

	[Fact]
	public void one_ad_object_serves_every_scene_and_reloads_its_interstitials ()
	{
		GoogleMobileAdsDemoScript ads = part<GoogleMobileAdsDemoScript> ("forAdd");
		// Private fields are read by name, so renaming them in GoogleMobileAdsDemoScript breaks
		// this test.
		BannerView top = (BannerView)field (ads, "bannerView"), bottom = (BannerView)field (ads, "bannerView1");
		InterstitialAd first = (InterstitialAd)field (ads, "interstitial"), video = (InterstitialAd)field (ads, "interstitialVideo");
		Assert.True (top.shown && bottom.shown && first.IsLoaded () && video.IsLoaded ());
		enter (2, 1);
		run ("Main Camera home", "splash1 Play");
		// Returning home and replaying must not add a second forAdd.
		Assert.Equal (1, count ("forAdd"));
		Assert.Same (ads, part<GoogleMobileAdsDemoScript> ("forAdd"));
		run ("forAdd HideBannerAds");
		Assert.False (top.shown);
		Assert.True (bottom.shown);
		run ("forAdd showB", "forAdd HideBannerAds_bottom");
		Assert.True (top.shown);
		Assert.False (bottom.shown);
		run ("forAdd showB_bottom");
		Assert.True (bottom.shown);
		string shown = output ("forAdd showI");
		Assert.Contains ("HandleInterstitialOpened event received", shown);
		Assert.Contains ("HandleInterstitialClosed event received", shown);
		// After showI, the old objects report not loaded, while the fields hold newly loaded
		// instances.
		Assert.False (first.IsLoaded () || video.IsLoaded ());
		InterstitialAd next = (InterstitialAd)field (ads, "interstitial");
		Assert.NotSame (first, next);
		Assert.True (next.IsLoaded () && ((InterstitialAd)field (ads, "interstitialVideo")).IsLoaded ());
		// showIV also replaces the object stored in interstitial.
		run ("forAdd showIV");
		Assert.False (next.IsLoaded ());
		Assert.NotSame (next, field (ads, "interstitial"));
	}
}
