/*
 * Gives every flag entry a label. Each property getter wraps one Country_ member of Text in a new
 * LocalText and returns it. The class has no fields or shared state, so the getters can be read in
 * any order and as often as needed. To add a flag, add a getter here and the matching Country_
 * member in Text, because each getter names its key directly. For the new label to be reachable
 * through the interface, it must also be declared there.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
	/// <summary>
	/// Implements IFlagDataTranslations. C# matches interface members by name, so the order of the
	/// properties below has no effect on how callers find a label.
	/// </summary>
	public class FlagDataTranslations : UI.Translations.Screens.Widget.IFlagDataTranslations
	{
		/// <summary>
		/// TableTennis, UnitedNationsOfMiletix and Pirate are flag entries that are not countries,
		/// yet they still read from Country_ keys, so renaming those keys means updating these
		/// getters.
		/// </summary>
		public LocalText TableTennis { get { return new LocalText (Text.Country_TableTennis); } }

		/// <summary>
		/// Every getter follows this pattern: it constructs a LocalText on each read instead of
		/// caching one. Two reads of Argentina therefore run the constructor twice, and callers
		/// should not expect to get back one shared object.
		/// </summary>
		public LocalText Argentina { get  { return new LocalText (Text.Country_Argentina); } }

		public LocalText Australia         { get { return new LocalText (Text.Country_Australia); } }

		public LocalText Austria           { get { return new LocalText (Text.Country_Austria); } }

		public LocalText Azerbaijan        { get { return new LocalText (Text.Country_Azerbaijan); } }

		public LocalText Belarus           { get { return new LocalText (Text.Country_Belarus); } }

		public LocalText Belgium           { get { return new LocalText (Text.Country_Belgium); } }

		public LocalText Brazil            { get { return new LocalText (Text.Country_Brazil); } }

		public LocalText Bulgaria          { get { return new LocalText (Text.Country_Bulgaria); } }

		public LocalText Canada            { get { return new LocalText (Text.Country_Canada); } }

		/// <summary>
		/// Romania is out of alphabetical order, between Canada and Chile. Placement does not
		/// affect lookup, but when checking whether a country is present, search by name rather
		/// than by position.
		/// </summary>
		public LocalText Romania           { get { return new LocalText (Text.Country_Romania); } }

		public LocalText Chile             { get { return new LocalText (Text.Country_Chile); } }

		public LocalText China             { get { return new LocalText (Text.Country_China); } }

		public LocalText Colombia          { get { return new LocalText (Text.Country_Colombia); } }

		public LocalText CostaRica         { get { return new LocalText (Text.Country_CostaRica); } }

		public LocalText Croatia           { get { return new LocalText (Text.Country_Croatia); } }

		public LocalText Cyprus            { get { return new LocalText (Text.Country_Cyprus); } }

		public LocalText CzechRepublic     { get { return new LocalText (Text.Country_CzechRepublic); } }

		public LocalText Denmark           { get { return new LocalText (Text.Country_Denmark); } }

		public LocalText Ecuador           { get { return new LocalText (Text.Country_Ecuador); } }

		public LocalText Egypt             { get { return new LocalText (Text.Country_Egypt); } }

		public LocalText Estonia           { get { return new LocalText (Text.Country_Estonia); } }

		public LocalText Finland           { get { return new LocalText (Text.Country_Finland); } }

		public LocalText France            { get { return new LocalText (Text.Country_France); } }

		public LocalText Germany           { get { return new LocalText (Text.Country_Germany); } }

		public LocalText Greece            { get { return new LocalText (Text.Country_Greece); } }

		public LocalText HongKong          { get { return new LocalText (Text.Country_HongKong); } }

		public LocalText Hungary           { get { return new LocalText (Text.Country_Hungary); } }

		public LocalText Iceland           { get { return new LocalText (Text.Country_Iceland); } }

		public LocalText India             { get { return new LocalText (Text.Country_India); } }

		public LocalText Indonesia         { get { return new LocalText (Text.Country_Indonesia); } }

		public LocalText Ireland           { get { return new LocalText (Text.Country_Ireland); } }

		public LocalText Israel            { get { return new LocalText (Text.Country_Israel); } }

		public LocalText Italy             { get { return new LocalText (Text.Country_Italy); } }

		public LocalText Japan             { get { return new LocalText (Text.Country_Japan); } }

		public LocalText Kazakhstan        { get { return new LocalText (Text.Country_Kazakhstan); } }

		/// <summary>
		/// SouthKorea is placed where Korea would fall alphabetically. Its key is
		/// Country_SouthKorea, so scanning the list under S will not find this getter.
		/// </summary>
		public LocalText SouthKorea        { get { return new LocalText (Text.Country_SouthKorea); } }

		public LocalText Kuwait            { get { return new LocalText (Text.Country_Kuwait); } }

		public LocalText Latvia            { get { return new LocalText (Text.Country_Latvia); } }

		public LocalText Lebanon           { get { return new LocalText (Text.Country_Lebanon); } }

		public LocalText Lithuania         { get { return new LocalText (Text.Country_Lithuania); } }

		public LocalText Luxembourg        { get { return new LocalText (Text.Country_Luxembourg); } }

		public LocalText Malaysia          { get { return new LocalText (Text.Country_Malaysia); } }

		public LocalText Malta             { get { return new LocalText (Text.Country_Malta); } }

		public LocalText Mexico            { get { return new LocalText (Text.Country_Mexico); } }

		public LocalText Netherlands       { get { return new LocalText (Text.Country_Netherlands); } }

		public LocalText NewZealand        { get { return new LocalText (Text.Country_NewZealand); } }

		public LocalText Norway            { get { return new LocalText (Text.Country_Norway); } }

		public LocalText Pakistan          { get { return new LocalText (Text.Country_Pakistan); } }

		public LocalText Paraguay          { get { return new LocalText (Text.Country_Paraguay); } }

		public LocalText Peru              { get { return new LocalText (Text.Country_Peru); } }

		public LocalText Philippines       { get { return new LocalText (Text.Country_Philippines); } }

		public LocalText Poland            { get { return new LocalText (Text.Country_Poland); } }

		public LocalText Portugal          { get { return new LocalText (Text.Country_Portugal); } }

		public LocalText Qatar             { get { return new LocalText (Text.Country_Qatar); } }

		public LocalText Russia            { get { return new LocalText (Text.Country_Russia); } }

		public LocalText SaudiArabia       { get { return new LocalText (Text.Country_SaudiArabia); } }

		public LocalText Singapore         { get { return new LocalText (Text.Country_Singapore); } }

		public LocalText Slovakia          { get { return new LocalText (Text.Country_Slovakia); } }

		public LocalText Slovenia          { get { return new LocalText (Text.Country_Slovenia); } }

		public LocalText SouthAfrica       { get { return new LocalText (Text.Country_SouthAfrica); } }

		public LocalText Spain             { get { return new LocalText (Text.Country_Spain); } }

		public LocalText Sweden            { get { return new LocalText (Text.Country_Sweden); } }

		public LocalText Switzerland       { get { return new LocalText (Text.Country_Switzerland); } }

		public LocalText Taiwan            { get { return new LocalText (Text.Country_Taiwan); } }

		public LocalText Thailand          { get { return new LocalText (Text.Country_Thailand); } }

		public LocalText Turkey            { get { return new LocalText (Text.Country_Turkey); } }

		public LocalText Ukraine           { get { return new LocalText (Text.Country_Ukraine); } }

		public LocalText UnitedArabEmirates	   { get { return new LocalText (Text.Country_UnitedArabEmirates); } }

		/// <summary>
		/// UnitedKingdom reads its own key, separate from England, Scotland and Wales below.
		/// Changing this label leaves those three untouched.
		/// </summary>
		public LocalText UnitedKingdom     { get { return new LocalText (Text.Country_UnitedKingdom); } }

		public LocalText UnitedStates      { get { return new LocalText (Text.Country_UnitedStates); } }

		public LocalText Uruguay           { get { return new LocalText (Text.Country_Uruguay); } }

		public LocalText Vietnam           { get { return new LocalText (Text.Country_Vietnam); } }

		/// <summary>
		/// England, Scotland and Wales each have their own key. They sit after the alphabetical run
		/// of countries, just before the last two entries.
		/// </summary>
		public LocalText England           { get { return new LocalText (Text.Country_England); } }

		public LocalText Scotland          { get { return new LocalText (Text.Country_Scotland); } }

		public LocalText Wales             { get { return new LocalText (Text.Country_Wales); } }

		/// <summary>
		/// UnitedNationsOfMiletix uses the same LocalText-from-Text pattern as every country here,
		/// so nothing in this class treats it differently from the country entries.
		/// </summary>
		public LocalText UnitedNationsOfMiletix { get { return new LocalText (Text.Country_UnitedNationsOfMiletix); } }

		/// <summary>
		/// Pirate is the last member. A new getter can go anywhere in the class, but the Country_
		/// member it names must exist in Text, or this file will not compile.
		/// </summary>
		public LocalText Pirate { get { return new LocalText (Text.Country_Pirate); } }
	}
}
