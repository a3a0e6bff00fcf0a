/*
 * Fires a rocket pair along the item's grid column and explodes each cell in it in time with the
 * rocket heads. ExplodeCells blocks falls into the column, then builds one DOTween sequence in
 * which StepRocket schedules each head's moves, explosion callbacks and exit flights.
 * AcceptFallsInCurrentColoumn runs at the latest exit time: it re-enables falls, awards the score
 * and clears WaitLastRocketExit, which ends the coroutine's wait loop.
 */
using System.Collections;
using Assets.Scripts.Board;
using Assets.Scripts.Utils;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.GamePlayScene.Mechanics.Items.SpecialItems
{
    public class VerticalRocketItem : HorizontalRocketItem
    {
        public VerticalRocketItem()
        {
            
        }

        public override bool CanCastShadow()
        {
          return true;  
        }

        public override bool IsHorizantal()
        {
            return false;
        }

        #region ExplosionProcess

        protected override IEnumerator ExplodeCells()
        {
            AudioManager.Play(AudioTag.ItemSpecialRocket, Assets.Scripts.Utils.PlayMode.Frame);

            Grid = CurrentCell.CurrentGrid;
            Height = Grid.Height;
            Sx = CurrentCell.X;
            Sy = CurrentCell.Y;

            ScreenUp = CameraHelper.Top.y + 2f;
            ScreenDown = CameraHelper.Bottom.y - 2f;
            // The first step lasts in proportion to how far Head2 sits from the item's centre, so
            // it is shorter than later steps when the head starts close.
            StartDuration = Head2.transform.localPosition.y * ExplodeTime;

            for (int i = 0; i < Height; i++)
            {
                // Falls stay blocked while the heads fly, so cells do not drop into the column;
                // AcceptFallsInCurrentColoumn lifts this.
                Grid[Sx, i].RejectsFallInside();
            }

            SwitchToUseMode();

            var rocketSeq = DOTween.Sequence();
            // The item's own cell explodes as the sequence starts; the steps below only cover
            // cells above and below it.
            rocketSeq.AppendCallback(ExplodeLater(Grid, Sx, Sy));

            var step = 1;
            var columnCompleted = false;

            while (!columnCompleted)
            {
                var up = Sy + step;
                var down = Sy - step;
        
                // Steps continue until both heads are one row past the grid (up reaches Height + 1
                // and down reaches -1), so each head gets a final step that starts its exit
                // flight.
                columnCompleted = up > Height && down < 0;

                if (up <= Height)
                    StepRocket(Head2, step, 1, rocketSeq);

                if (down >= -1)
                    StepRocket(Head1, step, -1, rocketSeq);

                step++;
            }
      
            // ExitTime holds the latest moment a head starts leaving the screen, taken over all
            // the steps just scheduled.
            rocketSeq.InsertCallback(ExitTime, AcceptFallsInCurrentColoumn);

            while (WaitLastRocketExit)
                yield return null;


        }

        private void StepRocket(Transform rocket, int step, int direction, Sequence seq)
        {
            var currentY = Sy + step * direction;
            var isInGrid = currentY >= 0 && currentY < Height;
            var nextY = currentY + direction;
            var stepDuration = step == 1 ? StartDuration : ExplodeTime;
            // Example: with StartDuration 0.1 and ExplodeTime 0.05, step 3 starts at 0.05*1 + 0.1
            // = 0.15 and its cell explodes at 0.2.
            var startTime = step == 1 ? 0 : ExplodeTime * (step - 2) + StartDuration;
            // rocket.position is read while the sequence is built, before any tween runs, so each
            // target is an offset from the head's starting position rather than from the previous
            // step.
            var endPos = rocket.position.y + (step - Offset) * direction;

            seq.Insert(
                startTime,
                rocket.DOMoveY(endPos, stepDuration).SetEase(Ease.Linear)
            );

            if (isInGrid)
            {
                seq.InsertCallback(
                    startTime + stepDuration,
                    ExplodeLater(Grid, Sx, currentY)
                );
            }

            if (nextY >= Height)
            {
                var time = (ScreenUp - endPos) * ExplodeTime;
                var startTimeUp = startTime + stepDuration;

                ExitTime = Mathf.Max(startTimeUp, ExitTime);

                seq.Insert(startTimeUp,
                    rocket.DOMoveY(ScreenUp, time)
                        .SetEase(Ease.Linear));
            }
            else if (nextY < 0)
            {
                // ScreenDown lies below endPos, so the difference is negated to give a positive
                // duration.
                var time = -(ScreenDown - endPos) * ExplodeTime;
                var startTimeDown = startTime + stepDuration;

                ExitTime = Mathf.Max(startTimeDown, ExitTime);

                seq.Insert(
                    startTimeDown,
                    rocket.DOMoveY(ScreenDown, time).SetEase(Ease.Linear)
                );
            }
        }

        private void AcceptFallsInCurrentColoumn()
        {
            if (Grid != null)
            {
                ScoreManager.RaiseScore(ScoreGained, Grid[Sx, Sy].GetFrozenPosition());
            }

            for (int i = 0; i < Height; i++)
            {
                if (Grid != null)
                {
                    Grid[Sx, i].AcceptsFallInside();
                }
            }

            WaitLastRocketExit = false;

            // Die is a coroutine and can only start on an active object; otherwise the item is
            // removed directly.
            if (gameObject.activeSelf)
                StartCoroutine(Die());
            else
                RemoveSelf();
        }

        #endregion

    }
}
