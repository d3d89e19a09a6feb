/*
 * Fans a CPU bat's frame updates, post updates, ball collisions, pause, resume and disable calls
 * out to every script in Scripts, in list order. Configure must run first: it stores the bat that
 * CreateInstance hands back as the instance and subscribes to the bat's collision event.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using System.Collections.Generic;
	using Dalvitro.Unity.Widgets;
	using Widgets;

	public class CpuBatScriptDispatcher : DalvitroInstanceBehaviour<ICpuBat>, ICpuBatScriptDispatcher
	{
		private ICpuBat bat;

		public CpuBatScriptDispatcher()
		{
			Scripts = new List<ICpuScript>();
		}

		public IList<ICpuScript> Scripts { get; private set; }

		public void Configure(ICpuBat bat)
		{
			this.bat = bat;
			// Each Configure call adds one more handler, so repeated calls would forward each
			// collision that many times.
			this.bat.CollidedWithBall += CollidedWithBall;
		}

		public void DisableAllScripts()
		{
			foreach (var script in Scripts)
				script.Disable();
		}

		public void Pause()
		{
			foreach (var script in Scripts)
				script.Pause();
		}

		public void Resume()
		{
			foreach (var script in Scripts)
				script.Resume();
		}

		protected override void OnUpdate()
		{
			foreach (var script in Scripts)
				script.Update(Instance);
		}

		protected override void OnPostUpdate()
		{
			// Post updates receive the stored bat field, while updates and collisions receive
			// Instance.
			foreach (var script in Scripts)
				script.PostUpdate(bat);
		}

		protected override ICpuBat CreateInstance()
		{
			return bat;
		}

		/// <summary>
		/// The ball argument is not passed on; scripts are given only the bat.
		/// </summary>
		private void CollidedWithBall(IBall ball)
		{
			foreach (var script in Scripts)
				script.CollidedWithBall(Instance);
		}
	}
}
