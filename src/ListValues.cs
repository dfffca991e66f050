/*
 * Simple pair of a name and an integer image id.
 */
namespace fentator
{
   public class ListValues
    {
        public string Name { get; set; }
        public int ImageID { get; set; }
    }
}
