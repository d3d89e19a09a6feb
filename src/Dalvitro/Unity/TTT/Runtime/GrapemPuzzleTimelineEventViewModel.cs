/*
 * Builds the detail page for a puzzle timeline event. The static Create copies the event's pieces,
 * hint and result into a data object and looks the image up in a catalog by id. It wraps that data
 * and the shared texts in a view model whose UI field holds the event UI object. When the UI's
 * Create is called later on a root, it lays out the explanation, heading and labels first. It then
 * places the image, pieces and hint in a column to the right of the widest label.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GrapemPuzzleEventUI : ITimelineEventUI
    {
        private readonly GrapemPuzzleData data;
        private readonly TimelineTexts texts;

        public GrapemPuzzleEventUI(GrapemPuzzleData data, TimelineTexts texts)
        {
            this.data = data;
            this.texts = texts;
        }

        public void Create(AssetDimension root, Material material)
        {
            // The explanation is the localized explanation text, then a space, then the puzzle
            // result.
            string explanation = LocalizedFormat.Format("{0} {1}", texts.PuzzleExplanation.Text, data.Result);

            TimelineEventElements.Explanation(explanation, root);

            var heading = TimelineEventElements.Heading(texts.Heading.Text, root);
            var label = TimelineEventElements.PuzzleLabel(texts.PuzzleLabel.Text, root);
            var subLabel = TimelineEventElements.PuzzleSubLabel(texts.PuzzleSubLabel.Text, root);

            // The label texts must exist before the content column is placed, because the column's
            // x depends on their measured widths.
            float x = GetContentX(heading, label, subLabel);

            TimelineEventElements.Image(data.Image, root, new UIPosition(x, (ScaledHeight)255f));
            // Only x is passed here, so PuzzlePieces alone decides the vertical placement of the
            // pieces.
            TimelineEventElements.PuzzlePieces(data.Pieces, root, x);
            TimelineEventElements.PuzzleText(data.Hint, root, new UIPosition(x, (ScaledHeight)296f));
        }

        private static float GetContentX(TextLabel heading, TextLabel label, TextLabel subLabel)
        {
            // The column starts 20 scaled units past the widest of the three labels, measured from
            // the heading's left edge. For example, widths 120, 180 and 150 with heading.Left 30
            // give an x of 30 + 180 + 20 = 230.
            float width = Math.Max(Math.Max(heading.Size.Width, label.Size.Width), subLabel.Size.Width);
            return heading.Left + width + (ScaledWidth)20f;
        }
    }

    public sealed class GrapemPuzzleViewModel : TimelineEventViewModel
    {
        public GrapemPuzzleViewModel(GrapemPuzzleData data, TimelineTexts texts)
        {
            Title = texts.PuzzleTitle.Text;
            TitlePosition = new ScaledPoint(204f, 105f);
            UI = new GrapemPuzzleEventUI(data, texts);
        }

        public static GrapemPuzzleViewModel Create(GrapemPuzzleEvent e, TimelineTexts texts)
        {
            var viewModel = new GrapemPuzzleViewModel(new GrapemPuzzleData
            {
                Image = ImageCatalog.Get(e.ImageId).Image,
                Pieces = e.Pieces,
                Hint = e.Hint,
                Result = e.Result
            }, texts);
            // The shared initialization from the event runs after the constructor has already set
            // Title, TitlePosition and UI.
            TimelineEventViewModel.Initialize(e, viewModel);
            return viewModel;
        }
    }
}
