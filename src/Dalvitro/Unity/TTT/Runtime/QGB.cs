namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using Dalvitro.Unity.TTT.Serializer;
  using P31.RestKit;
  using Lanrimex.Unity;
  using Lanrimex.Unity.Configuration;
  using Lanrimex.Unity.Serializer;
  using Lanrimex.Unity.Serializer.HUI;

  /// <summary>
  /// The save data keys.
  /// </summary>
  public static class QGB
  {
    /// <summary>
    /// The legacy.
    /// </summary>
    public static string Legacy;

    /// <summary>
    /// The bat skin.
    /// </summary>
    /// <param name="batSkinId">
    /// The bat skin identifier.
    /// </param>
    /// <returns>
    /// The <see cref="T:System.String"/>.
    /// </returns>
    public static string BatSkin(ushort batSkinId)
    {
      // The id is padded to at least three digits, so 7 gives "BatSkins.Skin007".
      return JK.BB("BatSkins.Skin{0:000}", batSkinId);
    }

    /// <summary>
    /// The tutorial lesson.
    /// </summary>
    /// <param name="index">
    /// The index.
    /// </param>
    /// <returns>
    /// The <see cref="T:System.String"/>.
    /// </returns>
    public static string TutorialLesson(int index)
    {
      // The index is padded to two digits, so 3 gives "Tutorial.Lesson03".
      return JK.BB("Tutorial.Lesson{0:00}", index);
    }

    /// <summary>
    /// The save keys.
    /// </summary>
    public static class SaveKeys
    {
      /// <summary>
      /// The boost returns.
      /// </summary>
      public static string BoostReturns;

      /// <summary>
      /// The battle rounds end.
      /// </summary>
      public static string BattleRoundsEnd;

      /// <summary>
      /// The bat.
      /// </summary>
      public static string Bat;

      /// <summary>
      /// The complete tutorial.
      /// </summary>
      public static string CompleteTutorial;

      /// <summary>
      /// The dov am course skin.
      /// </summary>
      public static string DovamCourseSkin;

      /// <summary>
      /// The dov am course track.
      /// </summary>
      public static string DovamCourseTrack;

      /// <summary>
      /// The dov am stage.
      /// </summary>
      public static string DovamStage;

      /// <summary>
      /// The gp stage.
      /// </summary>
      public static string GPStage;

      /// <summary>
      /// The nt stage skin.
      /// </summary>
      public static string NtStageSkin;

      /// <summary>
      /// The nt stage.
      /// </summary>
      public static string NtStage;

      /// <summary>
      /// The reputation.
      /// </summary>
      public static string Reputation;

      /// <summary>
      /// The events save data keys.
      /// </summary>
      public static class Events
      {
        /// <summary>
        /// The AvailableReputation.
        /// </summary>
        public static string AvailableReputation;

        /// <summary>
        /// The BestFinish.
        /// </summary>
        public static string BestFinish;

        /// <summary>
        /// The available reputation of an event.
        /// </summary>
        /// <param name="eventNumber">
        /// The event number.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        public static string AvailableReputationKey(int eventNumber)
        {
          // Event 4 gives "Career.Events.04.AvailableReputation".
          return EventId(eventNumber) + ".AvailableReputation";
        }

        /// <summary>
        /// The best finish of an event.
        /// </summary>
        /// <param name="eventNumber">
        /// The events number.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        public static string BestFinishKey(int eventNumber)
        {
          return EventId(eventNumber) + ".BestFinish";
        }

        /// <summary>
        /// The reputation of an event.
        /// </summary>
        /// <param name="eventNumber">
        /// The events number.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        public static string ReputationKey(int eventNumber)
        {
          return EventId(eventNumber) + ".Reputation";
        }

        /// <summary>
        /// The id.
        /// </summary>
        /// <param name="eventNumber">
        /// The event number.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        private static string EventId(int eventNumber)
        {
          // PadLeft pads to two characters only. Event 100 stays "100", and a negative number such
          // as -1 stays "-1".
          return JK.BB("Career.Events.{0}", eventNumber.ToString().PadLeft(2, '0'));
        }

        /// <summary>
        /// The custom save data keys.
        /// </summary>
        public static class Custom
        {
          /// <summary>
          /// The pba key.
          /// </summary>
          /// <param name="eventNumber">
          /// The event number.
          /// </param>
          /// <returns>
          /// The <see cref="T:System.String"/>.
          /// </returns>
          public static string Pba(int eventNumber)
          {
            return CustomId(eventNumber) + ".pba";
          }

          /// <summary>
          /// The pbd key.
          /// </summary>
          /// <param name="eventNumber">
          /// The event number.
          /// </param>
          /// <returns>
          /// The <see cref="T:System.String"/>.
          /// </returns>
          public static string Pbd(int eventNumber)
          {
            return CustomId(eventNumber) + ".pbd";
          }

          /// <summary>
          /// The custom id.
          /// </summary>
          /// <param name="eventNumber">
          /// The event number.
          /// </param>
          /// <returns>
          /// The <see cref="T:System.String"/>.
          /// </returns>
          private static string CustomId(int eventNumber)
          {
            // Event 4 gives "Career.Events.04.Custom", and Pba then adds ".pba".
            return JK.BB("{0}.Custom", Events.EventId(eventNumber));
          }
        }
      }

      /// <summary>
      /// The trophies save data keys.
      /// </summary>
      public static class Trophies
      {
        /// <summary>
        /// Says whether is won.
        /// </summary>
        /// <param name="trophyId">
        /// The trophy identifier.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string IsWon(int trophyId)
        {
          return TrophyId(trophyId) + ".IsWon";
        }

        /// <summary>
        /// The reputation.
        /// </summary>
        /// <param name="trophyId">
        /// The trophies identifier.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        public static string Reputation(int trophyId)
        {
          return TrophyId(trophyId) + ".Reputation";
        }

        /// <summary>
        /// The trophy id.
        /// </summary>
        /// <param name="trophyId">
        /// The trophy identifier.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.String"/>.
        /// </returns>
        private static string TrophyId(int trophyId)
        {
          // Trophies use the same two-character padding as events, so trophy 5 gives
          // "Career.Trophies.05".
          return JK.BB("Career.Trophies.{0}", trophyId.ToString().PadLeft(2, '0'));
        }
      }

      /// <summary>
      /// The presets save data keys.
      /// </summary>
      public static class Presets
      {
        /// <summary>
        /// The BoostReturnsKeyPreset.
        /// </summary>
        public static string BoostReturnsKeyPreset;

        /// <summary>
        /// The Bat.
        /// </summary>
        public static string Bat;

        /// <summary>
        /// The CompleteTutorial.
        /// </summary>
        public static string CompleteTutorial;

        /// <summary>
        /// The RoundsEnd.
        /// </summary>
        public static string RoundsEnd;

        /// <summary>
        /// The CourseSkin.
        /// </summary>
        public static string CourseSkin;

        /// <summary>
        /// The CourseTrack.
        /// </summary>
        public static string CourseTrack;

        /// <summary>
        /// The GrandPrixStage.
        /// </summary>
        public static string GrandPrixStage;

        /// <summary>
        /// The Reputation.
        /// </summary>
        public static string Reputation;

        /// <summary>
        /// The NtStage.
        /// </summary>
        public static string NtStage;
      }
    }

    /// <summary>
    ///  The boost keys.
    /// </summary>
    public static class BoostKeys
    {
      /// <summary>
      /// The reputation boosts.
      /// </summary>
      public static string BatBoostKey;
    }

    /// <summary>
    /// The cards.
    /// </summary>
    public static class Cards
    {
      /// <summary>
      /// The first card.
      /// </summary>
      public static string Card01;

      /// <summary>
      /// The second card.
      /// </summary>
      public static string Card02;

      /// <summary>
      /// The third card.
      /// </summary>
      public static string Card03;

      /// <summary>
      /// The fourth card.
      /// </summary>
      public static string Card04;

      /// <summary>
      /// The fifth card.
      /// </summary>
      public static string Card05;

      /// <summary>
      /// The sixth card.
      /// </summary>
      public static string Card06;

      /// <summary>
      /// The seventh card.
      /// </summary>
      public static string Card07;

      /// <summary>
      /// The eighth card.
      /// </summary>
      public static string Card08;

      /// <summary>
      /// The ninth card.
      /// </summary>
      public static string Card09;

      /// <summary>
      /// The tenth card.
      /// </summary>
      public static string Card10;

      /// <summary>
      /// The eleventh card.
      /// </summary>
      public static string Card11;

      /// <summary>
      /// The twelfth card.
      /// </summary>
      public static string Card12;

      /// <summary>
      /// The thirteenth card.
      /// </summary>
      public static string Card13;

      /// <summary>
      /// The fourteenth card.
      /// </summary>
      public static string Card14;

      /// <summary>
      /// The fifteenth card.
      /// </summary>
      public static string Card15;

      /// <summary>
      /// The sixteenth card.
      /// </summary>
      public static string Card16;

      /// <summary>
      /// The cards id.
      /// </summary>
      public static class Ids
      {
        /// <summary>
        /// The first id.
        /// </summary>
        public static string Id01;

        /// <summary>
        /// The second id.
        /// </summary>
        public static string Id02;

        /// <summary>
        /// The third id.
        /// </summary>
        public static string Id03;

        /// <summary>
        /// The fourth id.
        /// </summary>
        public static string Id04;

        /// <summary>
        /// The fifth id.
        /// </summary>
        public static string Id05;

        /// <summary>
        /// The sixth id.
        /// </summary>
        public static string Id06;

        /// <summary>
        /// The seventh id.
        /// </summary>
        public static string Id07;

        /// <summary>
        /// The eighth id.
        /// </summary>
        public static string Id08;

        /// <summary>
        /// The ninth id.
        /// </summary>
        public static string Id09;

        /// <summary>
        /// The tenth id.
        /// </summary>
        public static string Id10;

        /// <summary>
        /// The eleventh id.
        /// </summary>
        public static string Id11;

        /// <summary>
        /// The twelfth id.
        /// </summary>
        public static string Id12;

        /// <summary>
        /// The thirteenth id.
        /// </summary>
        public static string Id13;
      }
    }

    /// <summary>
    /// The modes.
    /// </summary>
    public static class Modes
    {
      /// <summary>
      /// The Dovam.
      /// </summary>
      public static string Dovam;

      /// <summary>
      /// The GrandPrix.
      /// </summary>
      public static string GrandPrix;

      /// <summary>
      /// The Nt.
      /// </summary>
      public static string Nt;
    }

    /// <summary>
    /// The tutorial navigator.
    /// </summary>
    public static class TutorialNavigator
    {
      /// <summary>
      /// The windows.
      /// </summary>
      public static string Windows;

      /// <summary>
      /// The DaoviWindow.
      /// </summary>
      public static string DaoviWindow;
    }

    /// <summary>
    /// The dov am course skins.
    /// </summary>
    public static class CourseSkins
    {
      /// <summary>
      /// The Bat.
      /// </summary>
      public static string Bat;

      /// <summary>
      /// The LodgeHouse.
      /// </summary>
      public static string LodgeHouse;

      /// <summary>
      /// The Pier.
      /// </summary>
      public static string Pier;

      /// <summary>
      /// The Speedway.
      /// </summary>
      public static string Speedway;

      /// <summary>
      /// The Stadium.
      /// </summary>
      public static string Stadium;

      /// <summary>
      /// The Finish.
      /// </summary>
      public static string Finish;

      /// <summary>
      /// The Start.
      /// </summary>
      public static string Start;
    }

    /// <summary>
    /// The features.
    /// </summary>
    public static class Features
    {
      /// <summary>
      /// The DoYouRememberTutorial.
      /// </summary>
      public static string DoYouRememberTutorial;

      /// <summary>
      /// The Doodle.
      /// </summary>
      public static string Doodle;

      /// <summary>
      /// The Graffiti.
      /// </summary>
      public static string Graffiti;

      /// <summary>
      /// The InfoButton.
      /// </summary>
      public static string InfoButton;

      /// <summary>
      /// The buttonPMs.
      /// </summary>
      public static string ButtonPms;
    }

    /// <summary>
    /// The tutorial battle.
    /// </summary>
    public static class TutorialBattle
    {
      /// <summary>
      /// The GapIsOver.
      /// </summary>
      public static string GapIsOver;

      /// <summary>
      /// The IsFull.
      /// </summary>
      public static string IsFull;

      /// <summary>
      /// The DovamOpponent.
      /// </summary>
      public static string DovamOpponent;

      /// <summary>
      /// The Snowball.
      /// </summary>
      public static string Snowball;

      /// <summary>
      /// The SongAndDance.
      /// </summary>
      public static string SongAndDance;
    }

    /// <summary>
    /// The tutorial documents.
    /// </summary>
    public static class TutorialDocuments
    {
      /// <summary>
      /// The Intro.
      /// </summary>
      public static string Intro;

      /// <summary>
      /// The Journal.
      /// </summary>
      public static string Journal;

      /// <summary>
      /// The HowToPlayState.
      /// </summary>
      public static string HowToPlayState;

      /// <summary>
      /// The ConfigState.
      /// </summary>
      public static string ConfigState;
    }

    /// <summary>
    /// The nt bats.
    /// </summary>
    public static class NtBats
    {
      /// <summary>
      /// The BaseballBat.
      /// </summary>
      public static string BaseballBat;

      /// <summary>
      /// The BasketballBat.
      /// </summary>
      public static string BasketballBat;

      /// <summary>
      /// The CricketBat.
      /// </summary>
      public static string CricketBat;

      /// <summary>
      /// The FootballBat.
      /// </summary>
      public static string FootballBat;

      /// <summary>
      /// The GolfBat.
      /// </summary>
      public static string GolfBat;

      /// <summary>
      /// The HockeyBat.
      /// </summary>
      public static string HockeyBat;

      /// <summary>
      /// The SkateBoard.
      /// </summary>
      public static string SkateBoard;

      /// <summary>
      /// The TableTennisBat.
      /// </summary>
      public static string TableTennisBat;

      /// <summary>
      /// The TennisBat.
      /// </summary>
      public static string TennisBat;

      /// <summary>
      /// The VolleyballBat.
      /// </summary>
      public static string VolleyballBat;

      /// <summary>
      /// The YoggaMat.
      /// </summary>
      public static string YoggaMat;

      /// <summary>
      /// The BoxingGloves.
      /// </summary>
      public static string BoxingGloves;
    }
  }
}
