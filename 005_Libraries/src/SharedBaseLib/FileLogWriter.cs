using System;
using System.IO;

namespace SharedBaseLib
{
    /// <summary>
    /// Writes a log channel to its own file, &lt;channel&gt;.log in the temporary cache folder.
    /// </summary>
    public class FileLogWriter
    {
        public void Write(String _channel, String _message)
        {
            // Appends one line per call and creates the file on the first write.
            File.AppendAllText(Path.Combine(UnityEngine.Application.temporaryCachePath, _channel + ".log"), _message + Environment.NewLine);
        }
    }
}
