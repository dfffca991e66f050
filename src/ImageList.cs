/*
 * Image entry; getImagesPosters puts the file path in ImageID.
 */
namespace fentator
{
    public class ImageList
    {
        public string Name { get; set; }
        public string color { get; set; }
        public string ImageID { get; set; }
        public int ImageName { get; set; }
    }
}
