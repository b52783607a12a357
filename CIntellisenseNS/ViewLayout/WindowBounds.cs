/*
 * Holds a title, a path, and integer width and height values.
 */
namespace ViewLayout
{
    internal struct WindowBounds
    {
        public string Title;
        public string Path;
        public int Width;
        public int Height;
    }
}
