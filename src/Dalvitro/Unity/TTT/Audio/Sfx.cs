/*
 * Central catalogue of the game's sounds, grouped into five category objects (ambience, ball,
 * crowd, general effects and music) that are created once and exposed as static properties. Each
 * method builds a fresh effect: it loads an AudioClip from resources under "Sounds/" plus its
 * path. It then wraps the clip either as a non-positional effect on the common camera or as a
 * positional effect on an instance the caller passes in. The volume getter is re-read every frame
 * while the sound plays, so preference changes apply at once. Callers own the returned effect, and
 * effects built with disposeOnComplete false stay alive until the caller disposes them.
 */
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Audio
{
	public static class Sfx
	{
		/// <summary>
		/// Looping background beds at the ambient volume. A loop keeps playing until stopped or
		/// faded out, so FadeOut with thenDispose is what ends it and, with disposeOnComplete left
		/// true, releases it.
		/// </summary>
		public class AmbienceType
		{
			public ISoundEffect Garage()
			{
				return Load2DEffect("Ambience/Garage", true);
			}

			public ISoundEffect LargeEnvironments()
			{
				return Load2DEffect("Ambience/LargeEnvironments", true);
			}

			public ISoundEffect SmallEnvironments()
			{
				return Load2DEffect("Ambience/SmallEnvironments", true);
			}
		}

		/// <summary>
		/// Ball contact sounds, positioned at the given instance and scaled by the ball volume
		/// preference. All four pass disposeOnComplete false, so one effect can be replayed for
		/// every contact and its owner disposes it.
		/// </summary>
		public class BallType
		{
			/// <summary>
			/// Uses the positional defaults: logarithmic rolloff between 1 and 30 units.
			/// </summary>
			public ISoundEffect BatContact(IInstance source)
			{
				return Load3DEffect("Ball/BatContact", source, false, () => Preferences.Ball, null, false);
			}

			/// <summary>
			/// Carries further than the other contacts, with linear rolloff from 1 to 80 units
			/// instead of the default 1 to 30 logarithmic.
			/// </summary>
			public ISoundEffect FloorContact(IInstance source)
			{
				return Load3DEffect("Ball/FloorContact", source, false, () => Preferences.Ball, null, false, 1, 80, AudioRolloffMode.Linear);
			}

			public ISoundEffect NetContact(IInstance source)
			{
				return Load3DEffect("Ball/NetContact", source, false, () => Preferences.Ball, null, false);
			}

			/// <summary>
			/// Keeps the 30-unit maximum but switches to linear rolloff, so the volume falls evenly
			/// to silence at 30 units.
			/// </summary>
			public ISoundEffect SurfaceContact(IInstance source)
			{
				return Load3DEffect("Ball/SurfaceContact", source, false, () => Preferences.Ball, null, false, 1, 30, AudioRolloffMode.Linear);
			}
		}

		/// <summary>
		/// Crowd reactions, all non-positional at the ambient volume and disposed once they finish.
		/// </summary>
		public class CrowdType
		{
			/// <summary>
			/// Random.Range with integer bounds excludes the upper bound, so this yields 0 or 1 and
			/// picks either variant with roughly even odds.
			/// </summary>
			public ISoundEffect ApplauseLarge()
			{
				if (Random.Range(0, 2) == 0)
				{
					return ApplauseLarge01();
				}
				else
				{
					return ApplauseLarge02();
				}
			}

			public ISoundEffect ApplauseLarge01()
			{
				return Load2DEffect("Crowd/ApplauseLarge01");
			}

			public ISoundEffect ApplauseLarge02()
			{
				return Load2DEffect("Crowd/ApplauseLarge02");
			}

			public ISoundEffect ApplauseLose()
			{
				return Load2DEffect("Crowd/ApplauseLose");
			}

			public ISoundEffect ApplauseMedium()
			{
				return Load2DEffect("Crowd/ApplauseMedium");
			}

			public ISoundEffect ApplauseSmall()
			{
				return Load2DEffect("Crowd/ApplauseSmall");
			}

			public ISoundEffect Clap01()
			{
				return Load2DEffect("Crowd/Clap01");
			}

			public ISoundEffect Clap02()
			{
				return Load2DEffect("Crowd/Clap02");
			}

			public ISoundEffect Clap03()
			{
				return Load2DEffect("Crowd/Clap03");
			}

			public ISoundEffect Clap04()
			{
				return Load2DEffect("Crowd/Clap04");
			}

			public ISoundEffect Clap05()
			{
				return Load2DEffect("Crowd/Clap05");
			}

			public ISoundEffect Clap06()
			{
				return Load2DEffect("Crowd/Clap06");
			}

			public ISoundEffect Clap07()
			{
				return Load2DEffect("Crowd/Clap07");
			}

			public ISoundEffect Clap08()
			{
				return Load2DEffect("Crowd/Clap08");
			}

			public ISoundEffect Clap09()
			{
				return Load2DEffect("Crowd/Clap09");
			}

			public ISoundEffect Clap10()
			{
				return Load2DEffect("Crowd/Clap10");
			}

			public ISoundEffect Clap11()
			{
				return Load2DEffect("Crowd/Clap11");
			}

			public ISoundEffect Clap12()
			{
				return Load2DEffect("Crowd/Clap12");
			}

			public ISoundEffect Clap13()
			{
				return Load2DEffect("Crowd/Clap13");
			}

			public ISoundEffect Clap14()
			{
				return Load2DEffect("Crowd/Clap14");
			}

			public ISoundEffect Clap15()
			{
				return Load2DEffect("Crowd/Clap15");
			}

			public ISoundEffect Clap16()
			{
				return Load2DEffect("Crowd/Clap16");
			}

			public ISoundEffect Clap17()
			{
				return Load2DEffect("Crowd/Clap17");
			}

			public ISoundEffect Clap18()
			{
				return Load2DEffect("Crowd/Clap18");
			}

			public ISoundEffect Clap19()
			{
				return Load2DEffect("Crowd/Clap19");
			}

			public ISoundEffect Clap20()
			{
				return Load2DEffect("Crowd/Clap20");
			}

			public ISoundEffect Clap21()
			{
				return Load2DEffect("Crowd/Clap21");
			}

			public ISoundEffect Clap22()
			{
				return Load2DEffect("Crowd/Clap22");
			}

			public ISoundEffect Clap23()
			{
				return Load2DEffect("Crowd/Clap23");
			}

			public ISoundEffect Clap24()
			{
				return Load2DEffect("Crowd/Clap24");
			}

			public ISoundEffect Clap25()
			{
				return Load2DEffect("Crowd/Clap25");
			}

			public ISoundEffect Clap29()
			{
				return Load2DEffect("Crowd/Clap29");
			}

			public ISoundEffect Clap30()
			{
				return Load2DEffect("Crowd/Clap30");
			}

			/// <summary>
			/// Picks one of the two large-hall intros at random, the same way ApplauseLarge does.
			/// </summary>
			public ISoundEffect IntroLargeHall()
			{
				if (Random.Range(0, 2) == 0)
				{
					return IntroLargeHall01();
				}
				else
				{
					return IntroLargeHall02();
				}
			}

			public ISoundEffect IntroLargeHall01()
			{
				return Load2DEffect("Crowd/IntroLargeHall01");
			}

			public ISoundEffect IntroLargeHall02()
			{
				return Load2DEffect("Crowd/IntroLargeHall02");
			}

			public ISoundEffect IntroSmallHall()
			{
				return Load2DEffect("Crowd/IntroSmallHall");
			}

			public ISoundEffect IntroSmallMultiplayer()
			{
				return Load2DEffect("Crowd/IntroSmallMultiplayer");
			}

			public ISoundEffect Rematch()
			{
				return Load2DEffect("Crowd/Rematch");
			}
		}

		/// <summary>
		/// General interface and gameplay cues. Most are one-shot, camera-attached effects at the
		/// ambient volume that dispose themselves on finishing; the exceptions take loop or
		/// disposal flags or are positioned at a source instance.
		/// </summary>
		public class EffectsType
		{
			public ISoundEffect BackButtonClick()
			{
				return Load2DEffect("Effects/BackButtonClick");
			}

			public ISoundEffect BallTimeOut()
			{
				return Load2DEffect("Effects/BallTimeOut");
			}

			public ISoundEffect BestOfClick()
			{
				return Load2DEffect("Effects/BestOfClick");
			}

			public ISoundEffect BinderOpen()
			{
				return Load2DEffect("Effects/BinderOpen");
			}

			public ISoundEffect BindersSlideIn()
			{
				return Load2DEffect("Effects/BindersSlideIn");
			}

			public ISoundEffect BinderSpecialEventUnlocked()
			{
				return Load2DEffect("Effects/BinderSpecialEventUnlocked");
			}

			public ISoundEffect BooksDrop()
			{
				return Load2DEffect("Effects/BooksDrop");
			}

			/// <summary>
			/// Looping is opt-in. A looping refill never ends on its own, so it is released only by
			/// a disposing fade or by Dispose.
			/// </summary>
			public ISoundEffect BoostRefill(bool loop = false)
			{
				return Load2DEffect("Effects/BoostRefill", loop);
			}

			public ISoundEffect BoostSpray()
			{
				return Load2DEffect("Effects/BoostSpray");
			}

			public ISoundEffect CamClick()
			{
				return Load2DEffect("Effects/CamClick");
			}

			public ISoundEffect CardsMatchmaking()
			{
				return Load2DEffect("Effects/CardsMatchmaking");
			}

			public ISoundEffect CPUmistake()
			{
				return Load2DEffect("Effects/CPUmistake");
			}

			public ISoundEffect ChangeBat()
			{
				return Load2DEffect("Effects/ChangeBat");
			}

			public ISoundEffect CloseEventTicket()
			{
				return Load2DEffect("Effects/CloseEventTicket");
			}

			public ISoundEffect ConnectionFail()
			{
				return Load2DEffect("Effects/ConnectionFail");
			}

			/// <summary>
			/// Passing false keeps the source after the clip ends, so the same countdown can be
			/// played again; the caller then disposes it.
			/// </summary>
			public ISoundEffect Countdown(bool disposeOnComplete = true)
			{
				return Load2DEffect("Effects/Countdown", disposeOnComplete: disposeOnComplete);
			}

			public ISoundEffect CreditsFlip()
			{
				return Load2DEffect("Effects/CreditsFlip");
			}

			public ISoundEffect Depleted()
			{
				return Load2DEffect("Effects/Depleted");
			}

			public ISoundEffect DisplayBatDetails()
			{
				return Load2DEffect("Effects/DisplayBatDetails");
			}

			public ISoundEffect DramaticCamMove()
			{
				return Load2DEffect("Effects/DramaticCamMove");
			}

			public ISoundEffect DramaticMoment()
			{
				return Load2DEffect("Effects/DramaticMoment");
			}

			public ISoundEffect EnterEvent()
			{
				return Load2DEffect("Effects/EnterEvent");
			}

			public ISoundEffect EventUnlocked()
			{
				return Load2DEffect("Effects/EventUnlocked");
			}

			public ISoundEffect FriendOffline()
			{
				return Load2DEffect("Effects/FriendOffline");
			}

			public ISoundEffect FriendOnline()
			{
				return Load2DEffect("Effects/FriendOnline");
			}

			public ISoundEffect GTExtraTime()
			{
				return Load2DEffect("Effects/GTExtraTime");
			}

			public ISoundEffect GTFreezeOff()
			{
				return Load2DEffect("Effects/GTFreezeOff");
			}

			public ISoundEffect GTFreezeGlisten()
			{
				return Load2DEffect("Effects/GTFreezeGlisten");
			}

			public ISoundEffect GTFreezeOn()
			{
				return Load2DEffect("Effects/GTFreezeOn");
			}

			/// <summary>
			/// Same disposal choice as Countdown, but the caller must state it.
			/// </summary>
			public ISoundEffect GTTargetHit(bool disposeOnComplete)
			{
				return Load2DEffect("Effects/GTTargetHit", disposeOnComplete: disposeOnComplete);
			}

			public ISoundEffect GTTargetMiss()
			{
				return Load2DEffect("Effects/GTTargetMiss");
			}

			public ISoundEffect HitLittleDude()
			{
				return Load2DEffect("Effects/HitLittleDude");
			}

			public ISoundEffect InfoIn()
			{
				return Load2DEffect("Effects/InfoIn");
			}

			public ISoundEffect InfoOut()
			{
				return Load2DEffect("Effects/InfoOut");
			}

			public ISoundEffect ItemsDropIn()
			{
				return Load2DEffect("Effects/ItemsDropIn");
			}

			public ISoundEffect ItemsDropLand()
			{
				return Load2DEffect("Effects/ItemsDropLand");
			}

			public ISoundEffect ItemsRaiseUp()
			{
				return Load2DEffect("Effects/ItemsRaiseUp");
			}

			public ISoundEffect KeyPress()
			{
				return Load2DEffect("Effects/KeyPress");
			}

			public ISoundEffect KutoBounce()
			{
				return Load2DEffect("Effects/KutoBounce");
			}

			public ISoundEffect KutoHasArrived()
			{
				return Load2DEffect("Effects/KutoHasArrived");
			}

			public ISoundEffect LetServe()
			{
				return Load2DEffect("Effects/LetServe");
			}

			public ISoundEffect LockedLow()
			{
				return Load2DEffect("Effects/LockedLow");
			}

			public ISoundEffect LockedTock()
			{
				return Load2DEffect("Effects/LockedTock");
			}

			public ISoundEffect LogoSlideUp()
			{
				return Load2DEffect("Effects/LogoSlideUp");
			}

			public ISoundEffect LuckyDipAlert()
			{
				return Load2DEffect("Effects/LuckyDipAlert");
			}

			public ISoundEffect LuckyDipLose()
			{
				return Load2DEffect("Effects/LuckyDipLose");
			}

			public ISoundEffect LuckyDipWin()
			{
				return Load2DEffect("Effects/LuckyDipWin");
			}

			public ISoundEffect ManSlideIn()
			{
				return Load2DEffect("Effects/ManSlideIn");
			}

			public ISoundEffect MatchForfeit()
			{
				return Load2DEffect("Effects/MatchForfeit");
			}

			public ISoundEffect MatchLose()
			{
				return Load2DEffect("Effects/MatchLose");
			}

			public ISoundEffect MatchupConfirmed()
			{
				return Load2DEffect("Effects/MatchupConfirmed");
			}

			public ISoundEffect MatchWin()
			{
				return Load2DEffect("Effects/MatchWin");
			}

			public ISoundEffect MedalLost()
			{
				return Load2DEffect("Effects/MedalLost");
			}

			public ISoundEffect MenuAdvance()
			{
				return Load2DEffect("Effects/MenuAdvance");
			}

			public ISoundEffect MultiplayerInvite()
			{
				return Load2DEffect("Effects/MultiplayerInvite");
			}

			public ISoundEffect OpenEventTicket()
			{
				return Load2DEffect("Effects/OpenEventTicket");
			}

			public ISoundEffect OptionsOverlayClose()
			{
				return Load2DEffect("Effects/OptionsOverlayClose");
			}

			public ISoundEffect OptionsOverlayOpen()
			{
				return Load2DEffect("Effects/OptionsOverlayOpen");
			}

			public ISoundEffect Penalty()
			{
				return Load2DEffect("Effects/Penalty");
			}

			public ISoundEffect PlayEvent()
			{
				return Load2DEffect("Effects/PlayEvent");
			}

			public ISoundEffect PointLose()
			{
				return Load2DEffect("Effects/PointLose");
			}

			public ISoundEffect PointWin()
			{
				return Load2DEffect("Effects/PointWin");
			}

			public ISoundEffect PositiveFeedback()
			{
				return Load2DEffect("Effects/PositiveFeedback");
			}

			public ISoundEffect PurchaseSuccessful()
			{
				return Load2DEffect("Effects/PurchaseSuccessful");
			}

			/// <summary>
			/// There is no default here, so every caller must choose whether it loops.
			/// </summary>
			public ISoundEffect RatchetLong(bool loop)
			{
				return Load2DEffect("Effects/RatchetLong", loop);
			}

			public ISoundEffect RatchetShort()
			{
				return Load2DEffect("Effects/RatchetShort");
			}

			/// <summary>
			/// Positioned at the robot instance with the default 3D range. It loops and is not
			/// disposed on completion, so its owner disposes it. A null multiplier counts as 1; for
			/// example, an ambient volume of 0.8 with a multiplier of 0.5 gives 0.4.
			/// </summary>
			public ISoundEffect RobotBackground(IInstance source, float? volumeMultiplier)
			{
				return Load3DEffect("Effects/RobotBackground", source, true, volumeMultiplier: volumeMultiplier, disposeOnComplete: false);
			}

			/// <summary>
			/// A one-shot positional sound at the ambient volume, scaled by the optional multiplier
			/// and disposed once finished.
			/// </summary>
			public ISoundEffect RobotBallFire(IInstance source, float? volumeMultiplier)
			{
				return Load3DEffect("Effects/RobotBallFire", source, volumeMultiplier: volumeMultiplier);
			}

			public ISoundEffect RobotStartup(IInstance source, float? volumeMultiplier)
			{
				return Load3DEffect("Effects/RobotStartup", source, volumeMultiplier: volumeMultiplier);
			}

			public ISoundEffect SelectNewBat()
			{
				return Load2DEffect("Effects/SelectNewBat");
			}

			public ISoundEffect ServiceWarning()
			{
				return Load2DEffect("Effects/ServiceWarning");
			}

			public ISoundEffect SkinPurchase()
			{
				return Load2DEffect("Effects/SkinPurchase");
			}

			public ISoundEffect SkinSelect()
			{
				return Load2DEffect("Effects/SkinSelect");
			}

			/// <summary>
			/// Kept alive after finishing so that one instance can be replayed for every contact.
			/// </summary>
			public ISoundEffect SkittleContact()
			{
				return Load2DEffect("Effects/SkittleContact", disposeOnComplete: false);
			}

			public ISoundEffect SliderTick()
			{
				return Load2DEffect("Effects/SliderTick");
			}

			/// <summary>
			/// Always loops.
			/// </summary>
			public ISoundEffect SpeakerBassBeat()
			{
				return Load2DEffect("Effects/SpeakerBassBeat", true);
			}

			public ISoundEffect TableUnfold()
			{
				return Load2DEffect("Effects/TableUnfold");
			}

			public ISoundEffect TargetHit(bool disposeOnComplete)
			{
				return Load2DEffect("Effects/TargetHit", disposeOnComplete: disposeOnComplete);
			}

			/// <summary>
			/// Always loops. Because a loop never stops by itself, disposeOnComplete takes effect
			/// only after a disposing fade-out or once the source object is gone.
			/// </summary>
			public ISoundEffect TickTock(bool disposeOnComplete = true)
			{
				return Load2DEffect("Effects/TickTock", true, disposeOnComplete: disposeOnComplete);
			}

			public ISoundEffect TickerSlide()
			{
				return Load2DEffect("Effects/TickerSlide");
			}

			public ISoundEffect TimeOut()
			{
				return Load2DEffect("Effects/TimeOut");
			}

			public ISoundEffect TimesUpClaxon()
			{
				return Load2DEffect("Effects/TimesUpClaxon");
			}

			public ISoundEffect ToggleSwitch()
			{
				return Load2DEffect("Effects/ToggleSwitch");
			}

			public ISoundEffect TrophyUnlocked()
			{
				return Load2DEffect("Effects/TrophyUnlocked");
			}

			public ISoundEffect VsClang()
			{
				return Load2DEffect("Effects/VsClang");
			}

			public ISoundEffect Winner()
			{
				return Load2DEffect("Effects/Winner");
			}

			public ISoundEffect Yes()
			{
				return Load2DEffect("Effects/Yes");
			}

			/// <summary>
			/// The ZoneFight sounds sit in a subfolder of Effects.
			/// </summary>
			public ISoundEffect Blast()
			{
				return Load2DEffect("Effects/ZoneFight/Blast");
			}

			public ISoundEffect Deflect()
			{
				return Load2DEffect("Effects/ZoneFight/Deflect");
			}

			public ISoundEffect Doubler()
			{
				return Load2DEffect("Effects/ZoneFight/Doubler");
			}

			public ISoundEffect FacePunch()
			{
				return Load2DEffect("Effects/ZoneFight/FacePunch");
			}

			public ISoundEffect Flare()
			{
				return Load2DEffect("Effects/ZoneFight/Flare");
			}

			public ISoundEffect Freeze()
			{
				return Load2DEffect("Effects/ZoneFight/Freeze");
			}

			public ISoundEffect Health()
			{
				return Load2DEffect("Effects/ZoneFight/Health");
			}

			/// <summary>
			/// The value returned by Collar is appended after "Jab_0". For example, a result of 2
			/// loads "Effects/ZoneFight/Jab_02".
			/// </summary>
			public ISoundEffect Jab(int index)
			{
				return Load2DEffect("Effects/ZoneFight/Jab_0" + index.Collar(0, 4));
			}

			public ISoundEffect Poison()
			{
				return Load2DEffect("Effects/ZoneFight/Poison");
			}

			public ISoundEffect Portal()
			{
				return Load2DEffect("Effects/ZoneFight/Portal");
			}

			public ISoundEffect Scale()
			{
				return Load2DEffect("Effects/ZoneFight/Scale");
			}
		}

		/// <summary>
		/// Music follows the music volume preference rather than the ambient one. Background01
		/// plays once and Results loops.
		/// </summary>
		public class MusicType
		{
			public ISoundEffect Background01()
			{
				return Load2DEffect("Music/CoolCat", false, () => Preferences.Music);
			}

			public ISoundEffect Results()
			{
				return Load2DEffect("Music/Results", true, () => Preferences.Music);
			}
		}

		/// <summary>
		/// Runs once before Sfx is first used, so the five category properties are set before any
		/// read. Each holds one shared instance.
		/// </summary>
		static Sfx()
		{
			Ambience = new AmbienceType();
			Ball = new BallType();
			Crowd = new CrowdType();
			Effects = new EffectsType();
			Music = new MusicType();
		}

		/// <summary>
		/// Builds a non-positional effect. Defaults are no loop, the ambient volume and disposal
		/// once playback completes.
		/// </summary>
		private static ISoundEffect Load2DEffect(string path, bool loop = false, System.Func<float> getVolume = null, bool disposeOnComplete = true)
		{
			// A null getter falls back to a lambda that re-reads the ambient preference on every
			// call, so later preference changes still apply.
			getVolume = getVolume ?? new System.Func<float>(() => Preferences.Ambient);
			// For example, "Crowd/Clap01" loads the resource "Sounds/Crowd/Clap01"; the unprefixed
			// path becomes the effect's name.
			var clip = AssetLocator.GetAssetFromResource<AudioClip>("Sounds/" + path);
			// Every call adds a new AudioSource to the camera. Loop is applied after construction,
			// and its setter ignores the value when no source was created.
			return new SoundEffect2D(clip, path, Instances.Common.Camera, getVolume, disposeOnComplete)
			{
				Loop = loop
			};
		}

		/// <summary>
		/// Builds an effect positioned at source. Its defaults are no loop, the ambient volume, a
		/// multiplier of 1, disposal on completion and logarithmic rolloff between 1 and 30 units.
		/// </summary>
		private static ISoundEffect Load3DEffect(
			string path,
			IInstance source,
			bool loop = false,
			System.Func<float> getVolume = null,
			float? volumeMultiplier = null,
			bool disposeOnComplete = true,
			float minDistance = 1f,
			float maxDistance = 30,
			AudioRolloffMode rollOffMode = AudioRolloffMode.Logarithmic
			)
		{
			// Uses the same ambient fallback as Load2DEffect.
			getVolume = getVolume ?? new System.Func<float>(() => Preferences.Ambient);
			var clip = AssetLocator.GetAssetFromResource<AudioClip>("Sounds/" + path);
			// A null multiplier becomes 1 and is fixed for the effect's lifetime, applied on top
			// of the per-frame getter.
			return new SoundEffect3D(clip, path, source, getVolume, volumeMultiplier ?? 1, disposeOnComplete, minDistance, maxDistance, rollOffMode)
			{
				Loop = loop
			};
		}

		/// <summary>
		/// The private setters mean only the static constructor assigns these.
		/// </summary>
		public static AmbienceType Ambience { get; private set; }

		public static BallType Ball { get; private set; }

		public static CrowdType Crowd { get; private set; }

		public static EffectsType Effects { get; private set; }

		public static MusicType Music { get; private set; }
	}
}
