/*
 * Draws the ball in front of or behind the two player figures by writing its material's render
 * queue one step around a player's SorteOrder or around Constants.HighestOrder. The constructor
 * subscribes UpdateOrder to the shared OnUpdate event, so the choice is redone every frame until
 * Dispose or CallDisposeNo detaches it. UpdateManually fixes an order and sets the manual flag,
 * and the per-frame pass then skips until the Player setter, SetManualOrder or ResetDisposeThis
 * clears that flag.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RenderOrderSorter : IDisposable
         {
        private readonly SkinnedTennisPlayerRenderer _playerRenderer;
        private readonly SkinnedTennisPlayerRenderer _opponentRenderer;

        private static int LowerOrder(SkinnedTennisPlayerRenderer renderer)
        {
            return renderer.SorteOrder - 1;
        }

        private static int HigherOrder(SkinnedTennisPlayerRenderer renderer)
        {
            return renderer.SorteOrder + 1;
        }

        private FlatBallRenderer _playerInfo;
        private bool _playerIsDisposed;
        private bool _isManuel;

        public RenderOrderSorter(FlatBallRenderer playerInfo, SkinnedTennisPlayerRenderer playerRenderer, SkinnedTennisPlayerRenderer opponentRenderer)
        {
            _playerInfo = playerInfo;
            _playerRenderer = playerRenderer;
            _opponentRenderer = opponentRenderer;
            AddToGameLoopListener();
        }

        public FlatBallRenderer Player
        {
            set
            {
                _isManuel = false;
                _playerInfo = value;
            }
        }

        public void SetManualOrder()
        {
            _isManuel = false;
            UpdateOrder();
        }

        public void UpdateManually(SkinnedTennisPlayerRenderer view)
        {
            if (view == _playerRenderer)
            {
                // The player's own view puts the ball one below its SorteOrder, and any other view
                // puts it one above the opponent's.
                SetOrder(LowerOrder(_playerRenderer));
            }
            else {
                SetOrder(HigherOrder(_opponentRenderer));
            }
            _isManuel = true;
        }

        public void Dispose()
        {
            DisposeLoopListener();
        }

        public void CallDisposeNo()
        {
            // The flag pairs this method with CallResetDispose, so the handler is removed and
            // re-added only once each; adding it twice would run UpdateOrder twice per frame.
            if(_playerIsDisposed)return;
            _playerIsDisposed = true;
            DisposeLoopListener();
        }

        public void ResetDisposeThis()
        {
            _isManuel = false;
        }

        public void CallResetDispose()
        {
            if(!_playerIsDisposed)return;
            _playerIsDisposed = false;
            AddToGameLoopListener();
        }

        private void SetOrder(int tes)
        {
           // Writing to sharedMaterial changes the queue for every renderer that uses that
           // material, not only this one.
           _playerInfo.TennisPlayer.renderer.sharedMaterial.renderQueue = tes;
        }

        private void UpdateOrder()
        {
            if(_isManuel)return;
            // Any missing or not yet created renderer leaves the last queue in place.
            if (_playerInfo == null || !_playerInfo.IsCreated) return;
            if (_playerRenderer == null || !_playerRenderer.IsCreated) return;
            if (_opponentRenderer == null || !_opponentRenderer.IsCreated) return;
            
            // The checks run in priority order and the first match wins. Example: with a player
            // SorteOrder of 3000, a ball more than 0.1 behind the player and moving with z
            // direction 1 gets 2999.
            var playerIsBehind = _playerInfo.ActualPosZ < _playerRenderer.ActualPosZ - 0.1f;
            
            if (playerIsBehind)
            {
                var playerrBack = _playerInfo.Motion.Direction.z.GetDirection() == 1;

                if (playerrBack)
                {
                    SetOrder(LowerOrder(_playerRenderer));return;
                }

            }

            var playerIsInFront = _playerInfo.ActualPosZ > _opponentRenderer.ActualPosZ && !_opponentRenderer.IsFacingForward(_playerInfo.ActualPosZ + 0.1f);
            if (playerIsInFront)
            {
                SetOrder(LowerOrder(_opponentRenderer));return;
            }

            var playerIsInFr = !(_playerInfo.Motion.Direction.z.GetDirection() == 1);

            if (playerIsInFr)
            {
                // When moving the other way on z, a negative z puts the ball above HighestOrder;
                // otherwise it goes one above the opponent.
                SetOrder(_playerInfo.ActualPosZ < 0f ? Constants.HighestOrder + 1 : HigherOrder(_opponentRenderer));return;
            }

            // In the remaining case, a negative z goes above HighestOrder and any other z goes
            // just below it.
            SetOrder(_playerInfo.ActualPosZ < 0f ? Constants.HighestOrder + 1 : Constants.HighestOrder -1);
        }

        private void AddToGameLoopListener()
        {
           TableServiceStarter.Instance.OnUpdate += UpdateOrder;
        }

           
        private void DisposeLoopListener()
        {
            TableServiceStarter.Instance.OnUpdate -= UpdateOrder;
        }
    }



} // Runtime
