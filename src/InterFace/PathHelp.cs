/*
 * Holds a fixed relative path to an XML file under Config.
 */
namespace InterFace
{
    public class PathHelp
    {
        public static readonly string SysPath = "Config\\SysService.xml";
    }
}
