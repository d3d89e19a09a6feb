/*
 * Contracts for bats and their controllers. A bat presenter raises Hit, tracks combo and miss
 * counts, swings through TrySwing and moves by x and y. The player variant also accepts hits from
 * outside. A controller is attached to one player bat at a time and is ticked, served and reset.
 * The hub registers bats, exposes its controllers as a list, and starts, stops or clears them as a
 * group.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IBatPresenter : IDisposer, IDisposable, IHasDisposed
	{
		event Action<HitInfo> Hit;
		BatModel Model { get; }
		int Index { get; }
		IDisposer Root { get; }
		int Combo { get; }
		int Misses { get; }
		void SetSkin(BatSkin skin);
		/// <summary>
		/// Returns bool, so a swing request can be refused.
		/// </summary>
		bool TrySwing(float power);
		void Move(float x, float y);
		void Reset(Action onComplete = null);
	}

	public interface IPlayerBatPresenter : IBatPresenter, IDisposer, IDisposable, IHasDisposed
	{
		void ApplyHit(HitInfo hit);
	}

	public delegate void PlayerEventHandler(PlayerHandle player);

	public interface IBatController
	{
		void Attach(IPlayerBatPresenter bat);
		void Detach();
		/// <summary>
		/// deltaTime defaults to 0f when the caller passes none.
		/// </summary>
		void Tick(float deltaTime = 0f);
		void Reset();
		void Serve(IPlayerBatPresenter bat);
		void Pause();
		void Receive(IPlayerBatPresenter bat);
	}

	public interface IBatControllerHub
	{
		IList<IBatController> Controllers { get; }
		void Register(IPlayerBatPresenter bat);
		void Start();
		void Stop();
		void Clear();
	}
}
