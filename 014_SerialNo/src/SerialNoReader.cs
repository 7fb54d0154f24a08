/*
 * Deserializes an AppendInfo from the XML file at the constructor's path and wraps its serial
 * number in a SerialNoReadResult; parsing failures become a failed result naming the file.
 */
using System.Xml.Serialization;
using System.IO;

namespace SerialNo
{
    public class SerialNoReader
    {
        private string _fullPathToAppendInfo = string.Empty;

        public SerialNoReader(string fullPathToAppendInfo)
        {
            this._fullPathToAppendInfo = fullPathToAppendInfo;
        }

        public SerialNoReadResult GetSerialNo()
        {
            AppendInfo appendInfo;

            XmlSerializer serializer = new XmlSerializer(typeof(AppendInfo));
            // Opening happens before the try, so a missing or unreadable file throws instead of
            // producing a failed result.
            FileStream fileStream = new FileStream(_fullPathToAppendInfo, FileMode.Open, FileAccess.Read);

            try
            {
                appendInfo = (AppendInfo)serializer.Deserialize(fileStream);
            }
            catch
            {
                return new SerialNoReadResult(string.Empty, MessageResources.ErrorMsg_FailedToRead + " (" + Path.GetFileName(_fullPathToAppendInfo) + ")");
            }
            finally
            {
                fileStream.Close();
            }

            return new SerialNoReadResult(appendInfo.SerialNumber);
        }
    }
}
