/*
 * Holds a filter name and its file extensions; params lets the constructor take extensions as
 * separate arguments.
 */
namespace SFB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;
        
        public ExtensionFilter(string filterName, params string[] filterExtensions)
        {
            Name = filterName;
            Extensions = filterExtensions;
        }
    }
}
