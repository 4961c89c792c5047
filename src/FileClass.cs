/*
 * Writes labelled values to a caller-supplied StreamWriter as text lines: the description on one
 * line, then each value on its own line. Opening, flushing and closing the writer stay with the
 * caller.
 */
using System.IO;
using Microsoft.Xna.Framework;



namespace HappyPong
{
    public static class FileClass
    {
        /// <summary>
        /// Each WriteData overload takes its writer as a parameter of the same name, which shadows
        /// this field inside it.
        /// </summary>
        public static StreamWriter objWriter;

        //write text to the file
        public static void WriteData(StreamWriter objWriter, string description)
        {
            objWriter.WriteLine(description);
        }

        public static void WriteData(StreamWriter objWriter, string description, int number)
        {
            objWriter.WriteLine(description);
            objWriter.WriteLine(number.ToString());
        }

        public static void WriteData(StreamWriter objWriter, string description, float number)
        {
            objWriter.WriteLine(description);
            objWriter.WriteLine(number.ToString());
        }

        public static void WriteData(StreamWriter objWriter, string description, Vector2 numbers)
        {
            objWriter.WriteLine(description);
            objWriter.WriteLine("X: " + numbers.X.ToString());
            objWriter.WriteLine("Y: " + numbers.Y.ToString());
        }
    }
}
