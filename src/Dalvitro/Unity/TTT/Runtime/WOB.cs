/*
 * Keeps a boolean in a cloud store AB and mirrors it in a local VOB under the same key. The getter
 * fetches from the cloud once and then serves the local copy. The setter writes to both stores.
 * The constructor hands JB to AB.SB, and Dispose hands the same key and method to AB.TB. The read
 * filter decides whether incoming cloud values replace the local one.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// A boolean value that writes changes back to cloudData.
	/// </summary>
	[NJF( default( OJF ), "/logs/cloudData.log", false, "" )]
	public sealed class WOB : IDisposable
	{
		// CONS -------------------------------------------------------------------

		public WOB(
			string key,
			bool defaultValue,
			VS cloudData,
			Func<bool, bool> written = null,
			Func<bool, bool> read = null
		)
		{
			this.EB = key;

			this.AB = cloudData;
			// With no filters given, every value is accepted.
			this.BB = read ?? ( it => true );
			this.CB = written ?? ( it => true );

			this.DB = new VOB( key, defaultValue, cloudData.HB );

			this.AB.SB(
				this.EB,
				this.JB,
				null
			);
		} // CloudBoolean


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly VS AB;
		private readonly Func<bool, bool> BB;
		private readonly Func<bool, bool> CB;

		private readonly VOB DB;
		private readonly string EB;

		/// <summary>
		/// Stays false until the first get, which is the only get that asks the cloud.
		/// </summary>
		private bool FB = false;

		public bool IB
		{
			get
			{
				if ( this.FB )
					return this.DB.DB;

				this.FB = true;

				// The local value is the fallback passed to the cloud read.
				bool value = this.AB.IB( this.EB, this.DB.DB );
				if ( this.BB( value ) )
					this.DB.DB = value;

				return this.DB.DB;
			}
			set
			{
				// A rejected value changes neither the local copy nor the cloud.
				if ( !this.CB( value ) )
					return;

				this.DB.DB = value;
				this.AB.NB( this.EB, value );
			}
		} // Value

		public void Dispose()
		{
			this.AB.TB( this.EB, this.JB );
		} // Dispose

		private void JB()
		{
			// Runs on cloud updates through the SB hookup and applies the read filter as the
			// getter does.
			bool value = this.AB.IB( this.EB, this.DB.DB );
			TL.MB( this ).AB( "Value Received: [{0}] [{1}]", this.EB, value );
			if ( !this.BB( value ) )
				return;

			this.DB.DB = value;
			TL.MB( this ).AB( "Value Written:  [{0}] [{1}]", this.EB, value );
		} // Monitor
	} // CloudBoolean
}
