/*
 * Checks one file listed in an AnswerData against its expected size and SHA-256 hash, and returns
 * a FileResultData that also carries the entry's show-warning flag.
 */
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    public class Verify
    {
        private AnswerData _answerData;

        public Verify(AnswerData answerData)
        {
            _answerData = answerData;
        }

        public string GetFileName()
        {
            return _answerData.GetFileName();
        }

        public FileResultData Execute()
        {

            // A null AnswerData is reported as an ErrorException rather than as a null dereference
            // further down.
            if (_answerData == null)
            {
                throw new ErrorException(MessageResources.ErrorMsg_FatalError);
            }

            BinaryFile binaryFile = new BinaryFile(_answerData.GetFullPath());
            FileResultData result = new FileResultData(binaryFile);

            // When GetBinary returns null, the size and hash checks are both recorded as failed
            // without comparing anything.
            if (binaryFile.GetBinary() == null)
            {
                result.SetFileSizeResult(false);
                result.SetHashResult(false);
                result.SetShowWarningIfCheckFailed(_answerData.GetShowWarningIfCheckFailed());
            }
            else
            {
                bool isSameSize = (_answerData.GetFileSize() == binaryFile.GetFileSize());
                result.SetFileSizeResult(isSameSize);

                bool isSameHash = true;
                byte[] outputBinary = binaryFile.GetBinary();
                System.Security.Cryptography.SHA256Managed sha = new System.Security.Cryptography.SHA256Managed();
                byte[] outputHash = sha.ComputeHash(outputBinary);
                // Compares the 32 SHA-256 bytes one by one with the stored hash and stops at the
                // first difference; the stored hash needs at least 32 bytes or the index throws.
                for (int i = 0; i < outputHash.Length; i++)
                {
                    if (outputHash[i] != _answerData.GetHashValue()[i])
                    {
                        isSameHash = false;
                        break;
                    }
                }
                result.SetHashResult(isSameHash);
                result.SetShowWarningIfCheckFailed(_answerData.GetShowWarningIfCheckFailed());
            }
            return result;
        }

    }
}
