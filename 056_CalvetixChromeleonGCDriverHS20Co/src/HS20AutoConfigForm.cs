/*
 * Hosts an instrument-supplied auto-configuration panel in a fixed dialog and runs one
 * auto-configuration exchange with the instrument. The main constructor creates that panel from a
 * package key and places it above the OK, Cancel and Help buttons. OK validates the panel's input,
 * wraps it in an auto-configuration command, and sends it through the send/receive service. On a
 * successful response it writes the result into the configuration passed in, then closes.
 * UpdateComboBox can push a list of device serial numbers into the panel's resources.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    public class HS20AutoConfigForm : Form
    {
        private IContainer components;
        private FlowLayoutPanel _flowLayoutPanel;
        private Panel _pnlButtons;
        private Button _btHelp;
        private Button _btCancel;
        private Button _btOK;
        private Panel _pnlAutoConfigUI;

        private IConfiguration _configToBeUpdated; // Configuración a actualizar.
        private IUCUIAutoConfig _autoConfigUI; // Interfaz de configuración automática.
        private ISendReceiveService _sendReceiveService; // Servicio para enviar y recibir comandos.

        public HS20AutoConfigForm()
        {
            InitializeComponent();
        }

        public HS20AutoConfigForm(string packageKey, ISendReceiveService sendReceiveService,
            IConfiguration configToBeUpdated, IConverterSignalSettings converter,
            IRackSettingsFactory rackSettingsFactory) : this()// Constructor principal con parámetros.
        {
            _configToBeUpdated = configToBeUpdated;
            _sendReceiveService = sendReceiveService;
            string deviceName = string.IsNullOrEmpty(_configToBeUpdated?.DeviceName) ? string.Empty : _configToBeUpdated.DeviceName;
            // Crear UI de configuración automática.
            UCCreator ucCreator = new UCCreator(packageKey);
            // The `as` cast leaves the field null if the created object is not an IUCUIAutoConfig;
            // the OK handler then returns without doing anything.
            _autoConfigUI = ucCreator.CreateAutoConfigUI() as IUCUIAutoConfig;
            
            // Only an object that is also a Control is shown; otherwise the dialog displays just
            // the button row.
            if(_autoConfigUI is Control ctl)
                _pnlAutoConfigUI.Controls.Add(ctl); // Añadir UI de configuración al panel.
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top-down flow panel stacks the auto-config panel above the button row, and AutoSize
        /// on the panels and form lets the dialog grow to the size of the injected UI.
        /// </summary>
        private void InitializeComponent()
        {
            _flowLayoutPanel = new FlowLayoutPanel();
            _pnlAutoConfigUI = new Panel();
            _btHelp = new Button();
            _btCancel = new Button();
            _btOK = new Button();
            _pnlButtons = new Panel();
            _flowLayoutPanel.SuspendLayout();
            _pnlAutoConfigUI.SuspendLayout();
            _pnlButtons.SuspendLayout();
            SuspendLayout();

            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Controls.Add(_pnlAutoConfigUI);
            _flowLayoutPanel.Controls.Add(_pnlButtons);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            _flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _flowLayoutPanel.Location = new Point(0, 0);
            _flowLayoutPanel.Name = "_flowLayoutPanel";
            _flowLayoutPanel.Size = new Size(457, 73);
            _flowLayoutPanel.TabIndex = 4;

            _pnlAutoConfigUI.AutoSize = true;
            _pnlAutoConfigUI.Location = new Point(3, 3);
            _pnlAutoConfigUI.MinimumSize = new Size(450, 30);
            _pnlAutoConfigUI.Name = "_pnlAutoConfigUI";
            _pnlAutoConfigUI.Size = new Size(450, 203);
            _pnlAutoConfigUI.TabIndex = 5;

            _btHelp.Location = new Point(367, 3);
            _btHelp.Name = "_btHelp";
            _btHelp.Size = new Size(75, 23);
            _btHelp.TabIndex = 5;
            _btHelp.Text = "Help";
            _btHelp.UseVisualStyleBackColor = true;
            _btHelp.Click += new EventHandler(_btHelp_Click);

            _btCancel.Location = new Point(286, 3);
            _btCancel.Name = "_btCancel";
            _btCancel.Size = new Size(75, 23);
            _btCancel.TabIndex = 4;
            _btCancel.Text = "Cancel";
            _btCancel.UseVisualStyleBackColor = true;
            _btCancel.Click += new EventHandler(_btCancel_Click);

            _btOK.Location = new Point(205, 3);
            _btOK.Name = "_btOK";
            _btOK.Size = new Size(75, 23);
            _btOK.TabIndex = 3;
            _btOK.Text = "OK";
            _btOK.UseVisualStyleBackColor = true;
            _btOK.Click += new EventHandler(_btOK_Click);

            _pnlButtons.Controls.Add(_btHelp);
            _pnlButtons.Controls.Add(_btCancel);
            _pnlButtons.Controls.Add(_btOK);
            _pnlButtons.Location = new Point(3, 39);
            _pnlButtons.MinimumSize = new Size(450, 30);
            _pnlButtons.Name = "_pnlButtons";
            _pnlButtons.Size = new Size(450, 30);
            _pnlButtons.TabIndex = 6;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(457, 73);
            Controls.Add(_flowLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HS20AutoConfigForm";
            ShowIcon = false;
            Text = "Auto Configuration";

            _flowLayoutPanel.ResumeLayout(false);
            _flowLayoutPanel.PerformLayout();
            _pnlAutoConfigUI.ResumeLayout(false);
            _pnlAutoConfigUI.PerformLayout();
            _pnlButtons.ResumeLayout(false);
            _pnlButtons.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void _btOK_Click(object sender, EventArgs e)
        {
            if (_autoConfigUI == null)
                return; // Salir si no hay UI de configuración.

            if (!_autoConfigUI.ValidateAutoConfigInfo())
                return; // Salir si la validación falla.

            _autoConfigUI.GetAutoConfigInfo(out string info); // Obtener información de configuración.
            // The panel and buttons stay disabled during the blocking send/receive call so a
            // second OK click cannot send another command. They are re-enabled only on failure,
            // letting the user correct the input and retry.
            _pnlAutoConfigUI.Enabled = false; // Deshabilitar panel de configuración.
            _pnlButtons.Enabled = false; // Deshabilitar botones.

            SendReceiveCommand sendReceiveCommand = SendReceiveCommand.CreateAutoConfigCommand(info); // Crear comando de configuración.
            string respxml = _sendReceiveService.SendReceive(sendReceiveCommand.GetCommandXml()); // Enviar comando y recibir respuesta.
            AutoConfigResponse response = new AutoConfigResponse(respxml); // Crear respuesta de configuración.

            if (!response.IsSuccess())
            {
                MessageBox.Show(response.GetErrorMessage()); // Mostrar mensaje de error.
                _pnlAutoConfigUI.Enabled = true; // Rehabilitar panel de configuración.
                _pnlButtons.Enabled = true; // Rehabilitar botones.
                return;
            }

            // The configuration is changed only after a successful response; Cancel closes without
            // touching it.
            response.UpdateConfigData(_configToBeUpdated); // Actualizar datos de configuración.
            Close(); // Cerrar ventana de configuración.
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            Close(); // Cerrar ventana de configuración.
        }

        private void _btHelp_Click(object sender, EventArgs e)
        {
            _autoConfigUI.ShowHelp(); // Mostrar ayuda de configuración.
        }

        /// <summary>
        /// Walks from the panel to the "autoconfigUI" resource to its "DeviceList" collection,
        /// returning quietly if any step is missing. Each device string becomes a new "SerialNo"
        /// entry, so two devices add two entries. An empty list adds none, but the collection is
        /// still written back.
        /// </summary>
        public void UpdateComboBox(List<string> deviceList)
        {
            if (!(_autoConfigUI is IUCResourcesProvider resourceProvider))
                return;

            resourceProvider.GetResourceInterface("autoconfigUI", out IUCResources autoConfigResources);
            if (autoConfigResources == null)
                return;

            autoConfigResources.GetResourceProperty("DeviceList", out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue);
            if (!(keyValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection dictionary))
                return;

            foreach (var dev in deviceList)
            {
                if (dictionary.AddNewEntry("SerialNo") is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString keyString)
                {
                    keyString.Value = dev;
                }
            }

            // Writing the collection back is what makes the newly added entries reach the panel's
            // resources.
            autoConfigResources.SetResourceProperty(dictionary);
        }
    }
}
