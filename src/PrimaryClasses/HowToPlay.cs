/*
 * Declares four private integer constants and a public constructor with an empty body.
 */
using System.Xml.Serialization;
namespace HappyPong.PrimaryClasses
{
    class HowToPlay
    {
        const int pictureW = 10;
        const int nameW = 30;
        const int effectW = 70;
        const int charNameLenge = 12;
        public HowToPlay()
        {
        }
    }
}
