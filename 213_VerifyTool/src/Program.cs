using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using VerifyTool.ApplicationLayer;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool
{
    /// <summary>
    /// Starts the tool: the console interface when a command follows the program name (e.g.
    /// "/Verify /NoDisplay"), else the window. File settings are relative to the program folder.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The interfaces skip args[0], which here is the program itself.
            string[] args = Environment.GetCommandLineArgs();
            NameValueCollection settings = ConfigurationManager.AppSettings;
            string exportFolder = Path.Combine(Application.StartupPath, settings["ExportFolder"]);
            IUserInterface ui = (args.Length > 1) ? (IUserInterface)new CUI(args)
                : new GUI("VerifyTool", new Logger(Path.Combine(exportFolder, "VerifyTool.log")));
            try
            {
                string answerInfoFile = Path.Combine(Application.StartupPath, settings["AnswerInfoFile"]);
                string selfAnswerInfoFile = Path.Combine(Application.StartupPath, settings["SelfAnswerInfoFile"]);

                // The products' answer tables must be intact and signed before any product is checked.
                InitialVerification initialVerification = new InitialVerification();
                if (!initialVerification.VerifyAnswerData(answerInfoFile).GetResult())
                {
                    throw new ErrorException(MessageResources.ErrorMsg_AnswerVerificationError);
                }

                // The tool's own tables and files are checked as well; their result closes the report.
                AnswerDataRepository selfRepository = new AnswerDataRepository(selfAnswerInfoFile);
                selfRepository.Load();
                FileResults selfResults = new FileResults(selfRepository.GetDataList()[0].GetProductInfoFullPath());
                initialVerification.VerifyFiles(selfAnswerInfoFile).GetFileResults().ForEach(selfResults.Add);
                selfResults.SetFinished();

                AnswerDataRepository repository = new AnswerDataRepository(answerInfoFile);
                repository.Load();
                VerifyApplication verifyApplication = new VerifyApplication();
                verifyApplication.SetAnswerDataRepository(repository);
                verifyApplication.SetResultReportFactory(new ResultReportFactory());
                verifyApplication.SetResultsVerifyTool(selfResults);
                verifyApplication.SetExportFolder(exportFolder);
                verifyApplication.SetExportFileBaseName(settings["ExportFileBaseName"]);
                ui.SetVerifyApplication(verifyApplication);

                foreach (ProductInfoRepository productInfoRepository in repository.GetProductInfoRepository())
                {
                    ProductInfoApplication productInfoApplication = new ProductInfoApplication();
                    productInfoApplication.SetProductinformationRepository(productInfoRepository);
                    productInfoApplication.SetSNRule(settings["SerialNoNGRule"]);
                    ui.AddProductInfoApplication(productInfoApplication);
                }
            }
            catch (ErrorException err)
            {
                ui.ShowError(err.GetMessage(), ErrorLevel.Fatal);
                return;
            }
            ui.Execute(args);
        }
    }
}
