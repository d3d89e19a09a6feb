/*
 * Merges per-item statistics from "id`value" pairs, joined by "|", into a list and keeps that list
 * in a cloud state string. The constructor reads the stored string back through AD. AD keeps the
 * larger value for each id and updates the summed total. It then calls TE, which rebuilds the
 * string with BD and stores it again. The pair whose id equals this object's own id does not join
 * the list; it drives the level getter and setter instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Statistics stored as id`value pairs and kept in a cloud state string.
	/// </summary>
	public sealed class JOB : THB
	{
		// DATA TYPES -------------------------------------------------------------

		private sealed class HOB
		{
			// CONS ---------------------------------------------------------------

			public HOB( string id, int value )
			{
				this.CB = id;
				this.DB = value;
			} // ItemStat


			// TRANSIENT CONTROL --------------------------------------------------

			public string CB
			{
				get;
				private set;
			} // Id

			public int DB
			{
				get;
				set;
			} // Value

			public override string ToString()
			{
				return $"{this.CB}`{this.DB}";
			} // ToString
		} // ItemStat


		// STATIC -----------------------------------------------------------------

		private static string KC;
		private static readonly Regex LC;


		// CONS -------------------------------------------------------------------

		static JOB()
		{
			// Each match is a lazy id of at least one character, a backtick, then digits, with an
			// optional trailing "|". For example "a`2|b`3" yields ("a",2) and ("b",3).
			LC = new Regex(
				"(?<id>.+?)`(?<value>\\d+)\\|?",
				RegexOptions.Compiled | RegexOptions.IgnoreCase
				);
		} // ItemCharmStatistics

		/// <summary>
		/// id marks the entry that maps to levelGetter/levelSetter; every other id is kept in OC.
		/// </summary>
		public JOB(
			string model,
			string cloudState,
			string id,
			CT game,
			Func<int> levelGetter,
			Action<int> levelSetter
			)
		{
			this.MC = id;

			this.RC = new DPB( model, 0, game );

			this.NC = levelGetter;
			this.QC = levelSetter;
			this.OC = new List<HOB>();

			this.PC = new KPB(
				cloudState,
				null,
				game,
				it => true,
				it => it
				);

			// Loading here also runs TE, so the constructor rewrites the cloud string at once.
			this.RE();
		} // ItemCharmStatistics


		// STATIC -----------------------------------------------------------------

		private static IEnumerable<HOB> QE( string username )
		{
			MatchCollection matches = LC.Matches( username );
			var result = new HOB[matches.Count];
			for ( int n = 0; n < matches.Count; n++ )
			{
				Match match = matches[n];
				string id = match.Groups["id"].Value;
				// Digits beyond Int32 range make Int32.Parse throw OverflowException.
				int value = Int32.Parse( match.Groups["value"].Value );
				result[n] = new HOB( id, value );
			}

			return result;
		} // Parse


		// TRANSIENT CONTROL ------------------------------------------------------

		// CONSTS

		private readonly string MC;
		private readonly Func<int> NC;
		private readonly List<HOB> OC;

		private readonly KPB PC;

		private readonly Action<int> QC;

		// VARS

		private readonly DPB RC;

		public int TD
		{
			get => this.RC.JB;
			private set => this.RC.JB = value;
		} // Total

		// PUBLIC

		public void AD( AOB it )
		{
			string str = it.KB( "s", null );
			if ( str.CB() )
				return;

			foreach ( HOB o in ( from stat in QE( str ) select stat ) )
				if ( o.CB == this.MC )
				{
					// The level only rises: a stored value of 2 against a current level of 4 is
					// skipped.
					if ( o.DB <= this.NC() )
						continue;

					this.QC( o.DB );
				}
				else
				{
					// Duplicate ids are merged with a linear scan, keeping the maximum value.
					HOB stat = this.OC.FirstOrDefault( x => x.CB == o.CB );
					if ( stat == null )
						this.OC.Add( o );
					else if ( o.DB > stat.DB )
						stat.DB = o.DB;
				}

			// The total covers OC only, so the own-id level is excluded.
			this.TD = (from o in this.OC select o.DB).Sum();

			this.TE();
		} // Load

		public void BD( DOB it )
		{
			var sb = new System.Text.StringBuilder();
			// The own entry always comes first and always ends in "|", so the buffer is never
			// empty at the trim below.
			sb.Append( $"{this.MC}`{this.NC()}|" );

			foreach ( HOB o in this.OC )
			{
				sb.Append( o );
				sb.Append( "|" );
			}

			// Drops the final "|": with level 2 and OC [b`3], "a`2|b`3|" becomes "a`2|b`3".
			--sb.Length;

			it.IB( "s", sb.ToString() );
		} // Save


		// PRIVATE ----------------------------------------------------------------

		private void RE()
		{
			// When PC.IB.CB() is true there is nothing to load and OC stays empty.
			if ( this.PC.IB.CB() )
				return;

			var it = new BOB( this.PC.IB );
			this.AD( it );
		} // Load

		private void TE()
		{
			var it = new EOB();
			this.BD( it );
			// Writing through PC.IB stores the merged state, so values only grow across loads.
			this.PC.IB = it.ToString();
		} // Save
	} // ItemCharmStatistics
}
