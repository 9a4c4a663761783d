namespace MideNo
{
    /// <summary>
    /// The enums the Elvalio controls share. Where a value is a number, the controls cast it to
    /// int and use it as pixels.
    /// </summary>
    public class Elvalio_PublicEnums
    {
        public enum CheckMarkSize
        {
            Small = 15,
            Medium = 20,
            Large = 25,
            XLarge = 30
        }

        public enum ImageLocationToText
        {
            BeforeText,
            AfterText
        }

        public enum TextAlignment
        {
            TopLeft,
            TopCenter,
            TopRight,
            MiddleLeft,
            MiddleCenter,
            MiddleRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public enum LineDirection
        {
            Horizontal,
            Vertical,
            Diagonal_TopLeft_BottomRight,
            Diagonal_TopRight_BottomLeft
        }

        public enum LineThickness
        {
            Thin = 1,
            Medium = 2,
            Thick = 3
        }

        public enum ArrowHeadLocation
        {
            Start,
            End,
            Both
        }

        public enum ToggleTextPosition
        {
            Before,
            After,
            Top,
            Bottom
        }
    }
}
