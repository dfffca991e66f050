/*
 * Plain data record for one grid cell: name, image id, package, caption, colour.
 */
namespace fentator
{
    public class GridValues
    {
        public string Name { get; set; }
        public int ImageID { get; set; }
        public string Package { get; set; }
        public string Caption { get; set; }
        public string color { get; set; }
    }
}
