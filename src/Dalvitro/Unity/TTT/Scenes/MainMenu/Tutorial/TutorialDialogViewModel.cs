/*
 * Holds the layout data that TutorialDialog reads once when it is built. The constructor computes
 * a horizontal centre from the width and places the title and description. AddTryButton,
 * AddDemoButton and AddDemoGraphicFinger fill the optional parts, so they must be called before
 * the dialog is constructed. The small classes below are read-only holders for position, text and
 * graphic data.
 */
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class TutorialDialogViewModel {
        private readonly GraphicCache graphicCache;

        public TutorialDialogViewModel(int width, int height, GraphicCache graphicCache, string description, string title = null, Point? descriptionPos = null, float? descriptionWidth = null)
        {
            this.graphicCache = graphicCache;
            // For example, NameEntryScreen's width of 16 gives 35.294 × 16 / 2 = 282.352.
            CentreX           = 35.294f * width / 2;
            Width             = width;
            Height            = height;
            // The fallback y is used only when no descriptionPos is given, because any
            // descriptionPos replaces the whole point below.
            float y = descriptionPos?.y ?? (SY)48;
            if (!string.IsNullOrEmpty(title)) {
                Title = new TutorialTitle(title, new SPoint(CentreX, 48));
                    // With a title, the default description y is 60 below the title's y of 48.
                    y = Title.Position.y + (SY)60;
            }
            // An empty or null description leaves Description null, and TutorialDialog then
            // creates no description label.
            if(!string.IsNullOrEmpty(description)) {
                Point point = descriptionPos ?? new SPoint(CentreX, y);
                float width2 = descriptionWidth ?? (SX)500;
                Description = new TutorialDescription(description, point, width2);
            }
        }

        public Button         Again             { get; private set; }
        public Button         Button            { get; private set; }
        public float          CentreX           { get; }
        public CustomGraphic  DemoGraphicFinger { get; private set; }
        public TutorialDescription Description { get; private set; }
        public bool           HasTitle           => Title != null;
        public int            Height            { get; }
        public TutorialTitle  Title             { get; private set; }
        public int            Width             { get; }

        public void AddDemoButton(Point position, Action onClick)
        {
            // The button label comes from the graphic cache, so Again and Button reuse cached
            // labels rather than new ones.
            Again = new Button(position, onClick, graphicCache.DemoButton);
        }

        public void AddDemoGraphicFinger(SPoint position, UnityEngine.Material material, Sprite sprite)
        {
            // The finger graphic always gets z-order 1 and scale 0.8.
            DemoGraphicFinger = new CustomGraphic(position, material, sprite, 1, 0.8f);
        }

        public void AddTryButton(Point position, Action onClick)
        {
            Button = new Button(position, onClick, graphicCache.Try);
        }
    }

    public class CustomGraphic {
        public readonly UnityEngine.Material Material;
        public readonly Point Position;
        public readonly float Scale;
        public readonly Sprite Sprite;
        public readonly float ZOrder;
        public CustomGraphic(Point position, UnityEngine.Material material, Sprite sprite, float zOrder, float scale)
        {
            Position  = position;
            Material  = material;
            Sprite    = sprite;
            ZOrder    = zOrder;
            Scale     = scale;
        }
    }

    public class Button {
        public readonly Action   OnClick;
        public readonly Point    Position;
        public readonly Label    Text;

        public Button(Point position, Action onClick, Label text)
        {
            Position = position;
            OnClick  = onClick;
            Text     = text;
        }
    }

    public class TutorialTitle {
        public readonly Point  Position;
        public readonly string Text;

        public TutorialTitle(string text, Point position)
        {
            Text     = text;
            Position = position;
        }
    }

    public class TutorialDescription {
        public TutorialDescription(string text, Point position, float width)
        {
            Text     = text;
            Position = position;
            Width    = width;
        }

        public Point Position { get; }
        public string Text { get; }
        public float Width { get; }
    }
}
