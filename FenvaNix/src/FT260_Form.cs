/*
 * Builds the FT260 settings editor: a form class marked for XML serialization with root element
 * FT_EEPROM, whose controls are created, labelled and grouped into panels. InitializeComponent
 * makes every control, binds each input's change event to the parent's control_Common_Handler, and
 * lays label/input pairs into two-column tables through the base-class helpers.
 * InitializeComponent2 then places the finished panels into a caller's container, and
 * SetControlStrings stamps each input's Tag with a list of names. Both later methods read the
 * fields that InitializeComponent assigns, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
     [System.ComponentModel.DesignerCategory("")]
     [XmlRoot("FT_EEPROM")]
     public partial class FT260_Form : FT_Common_Form
     {
          /// <summary>
          /// Reprogrammer given to the constructor; kept so that every input in InitializeComponent
          /// can subscribe to its control_Common_Handler.
          /// </summary>
          private FTDIreprogrammer parent;

          /// <summary>
          /// Only stores the reprogrammer, which also goes to the base form; no controls exist
          /// until InitializeComponent is called.
          /// </summary>
          public FT260_Form(FTDIreprogrammer p) : base(p)
          {
               this.parent = p;
          }

          #region "Component Designer generated code"

          /// <summary>
          /// Creates all controls, then builds each panel as PanelStart, control setup with
          /// Label/CheckBox/ComboBox/Nud, TableAdd rows, then PanelEnd. The row order in each table
          /// follows the TableAdd calls, not the order the controls were set up; in the UART panel,
          /// for example, RXD Weak Pullup lands after RXD Slow Slew. Every input, including each
          /// numeric box, uses the same shared handler, so the handler tells them apart by sender.
          /// Numeric ranges are set here: EEPROM address 0x50 to 0x57, HID-over-I2C address 0x00 to
          /// 0x7F, descriptor offset 0x00 to 0xFF. No combo box is given items in this method.
          /// setTabIndex(1000) is called before any control is made.
          /// </summary>
          public void InitializeComponent()
          {
               setTabIndex(1000);

               p_FT260 = new System.Windows.Forms.Panel();
               tl_FT260 = new AutoScrollTableLayoutPanel();
               lbl_FT260_EEPROM_ADDR = new System.Windows.Forms.Label();
               nud_FT260_EEPROM_ADDR = new System.Windows.Forms.NumericUpDown();
               cb_FT260_EEPROM_ADDR_BITS = new System.Windows.Forms.ComboBox();
               lbl_FT260_EEPROM_ADDR_BITS_1 = new System.Windows.Forms.Label();
               p_FT260_POWER = new System.Windows.Forms.Panel();
               tl_FT260_POWER = new AutoScrollTableLayoutPanel();
               chb_FT260_POWER_Enable = new System.Windows.Forms.CheckBox();
               lbl_FT260_POWER_Enable = new System.Windows.Forms.Label();
               chb_FT260_POWER_EnableWakeup = new System.Windows.Forms.CheckBox();
               lbl_FT260_POWER_EnableWakeup = new System.Windows.Forms.Label();
               cb_FT260_POWER_WakeupSource = new System.Windows.Forms.ComboBox();
               lbl_FT260_POWER_WakeupSource = new System.Windows.Forms.Label();
               cb_FT260_POWER_WakeupWidth = new System.Windows.Forms.ComboBox();
               lbl_FT260_POWER_WakeupWidth = new System.Windows.Forms.Label();
               cb_FT260_POWER_SuspendActiveLow = new System.Windows.Forms.ComboBox();
               lbl_FT260_POWER_SuspendActiveLow = new System.Windows.Forms.Label();
               p_FT260_GPIO = new System.Windows.Forms.Panel();
               tl_FT260_GPIO = new AutoScrollTableLayoutPanel();
               cb_FT260_GPIO2 = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO2 = new System.Windows.Forms.Label();
               cb_FT260_GPIOA = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOA = new System.Windows.Forms.Label();
               cb_FT260_GPIOG = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOG = new System.Windows.Forms.Label();
               p_FT260_GPIOPin0 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin0 = new AutoScrollTableLayoutPanel();
               p_FT260_GPIOPin1 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin1 = new AutoScrollTableLayoutPanel();
               p_FT260_GPIOPin2 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin2 = new AutoScrollTableLayoutPanel();
               p_FT260_GPIOPin3 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin3 = new AutoScrollTableLayoutPanel();
               p_FT260_GPIOPin4 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin4 = new AutoScrollTableLayoutPanel();
               p_FT260_GPIOPin5 = new System.Windows.Forms.Panel();
               tl_FT260_GPIOPin5 = new AutoScrollTableLayoutPanel();
               lbl_FT260_GPIO0_PU = new System.Windows.Forms.Label();
               lbl_FT260_GPIO1_PU = new System.Windows.Forms.Label();
               lbl_FT260_GPIO2_PU = new System.Windows.Forms.Label();
               lbl_FT260_GPIO3_PU = new System.Windows.Forms.Label();
               lbl_FT260_GPIO4_PU = new System.Windows.Forms.Label();
               lbl_FT260_GPIO5_PU = new System.Windows.Forms.Label();
               chb_FT260_GPIO0_PU = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO1_PU = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO2_PU = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO3_PU = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO4_PU = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO5_PU = new System.Windows.Forms.CheckBox();
               lbl_FT260_GPIO0_PD = new System.Windows.Forms.Label();
               lbl_FT260_GPIO1_PD = new System.Windows.Forms.Label();
               lbl_FT260_GPIO2_PD = new System.Windows.Forms.Label();
               lbl_FT260_GPIO3_PD = new System.Windows.Forms.Label();
               lbl_FT260_GPIO4_PD = new System.Windows.Forms.Label();
               lbl_FT260_GPIO5_PD = new System.Windows.Forms.Label();
               chb_FT260_GPIO0_PD = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO1_PD = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO2_PD = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO3_PD = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO4_PD = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO5_PD = new System.Windows.Forms.CheckBox();
               lbl_FT260_GPIO0_Slew = new System.Windows.Forms.Label();
               lbl_FT260_GPIO1_Slew = new System.Windows.Forms.Label();
               lbl_FT260_GPIO2_Slew = new System.Windows.Forms.Label();
               lbl_FT260_GPIO3_Slew = new System.Windows.Forms.Label();
               lbl_FT260_GPIO4_Slew = new System.Windows.Forms.Label();
               lbl_FT260_GPIO5_Slew = new System.Windows.Forms.Label();
               chb_FT260_GPIO0_Slew = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO1_Slew = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO2_Slew = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO3_Slew = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO4_Slew = new System.Windows.Forms.CheckBox();
               chb_FT260_GPIO5_Slew = new System.Windows.Forms.CheckBox();
               lbl_FT260_GPIO0_Drive = new System.Windows.Forms.Label();
               lbl_FT260_GPIO1_Drive = new System.Windows.Forms.Label();
               lbl_FT260_GPIO2_Drive = new System.Windows.Forms.Label();
               lbl_FT260_GPIO3_Drive = new System.Windows.Forms.Label();
               lbl_FT260_GPIO4_Drive = new System.Windows.Forms.Label();
               lbl_FT260_GPIO5_Drive = new System.Windows.Forms.Label();
               cb_FT260_GPIO0_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO1_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO2_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO3_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO4_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO5_Drive = new System.Windows.Forms.ComboBox();
               cb_FT260_GPIO0_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO0_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIO1_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO1_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIO2_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO2_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIO3_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO3_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIO4_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO4_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIO5_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIO5_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOA_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOA_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOB_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOB_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOC_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOC_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOD_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOD_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOE_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOE_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOF_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOF_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOG_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOG_Suspend = new System.Windows.Forms.Label();
               cb_FT260_GPIOH_Suspend = new System.Windows.Forms.ComboBox();
               lbl_FT260_GPIOH_Suspend = new System.Windows.Forms.Label();
               p_FT260_HIDOVERI2C = new System.Windows.Forms.Panel();
               tl_FT260_HIDOVERI2C = new AutoScrollTableLayoutPanel();
               lbl_FT260_HIDOVERI2C_ADDR = new System.Windows.Forms.Label();
               nud_FT260_HIDOVERI2C_ADDR = new System.Windows.Forms.NumericUpDown();
               lbl_FT260_HIDOVERI2C_DEC_ADDR = new System.Windows.Forms.Label();
               nud_FT260_HIDOVERI2C_DEC_ADDR = new System.Windows.Forms.NumericUpDown();
               lbl_FT260_HIDOVERI2C_INTR = new System.Windows.Forms.Label();
               cb_FT260_HIDOVERI2C_INTR = new System.Windows.Forms.ComboBox();
               lbl_FT260_HIDOVERI2C_POWER = new System.Windows.Forms.Label();
               chb_FT260_HIDOVERI2C_POWER = new System.Windows.Forms.CheckBox();
               lbl_FT260_HIDOVERI2C_IDLE = new System.Windows.Forms.Label();
               chb_FT260_HIDOVERI2C_IDLE = new System.Windows.Forms.CheckBox();
               lbl_FT260_HIDOVERI2C_PROTOCOL = new System.Windows.Forms.Label();
               chb_FT260_HIDOVERI2C_PROTOCOL = new System.Windows.Forms.CheckBox();
               lbl_FT260_HIDOVERI2C_IF_SUBCLASS = new System.Windows.Forms.Label();
               cb_FT260_HIDOVERI2C_IF_SUBCLASS = new System.Windows.Forms.ComboBox();
               lbl_FT260_HIDOVERI2C_IF_PROTOCOL = new System.Windows.Forms.Label();
               cb_FT260_HIDOVERI2C_IF_PROTOCOL = new System.Windows.Forms.ComboBox();
               p_FT260_UART = new System.Windows.Forms.Panel();
               tl_FT260_UART = new AutoScrollTableLayoutPanel();
               lbl_FT260_UARTTXDDrive = new System.Windows.Forms.Label();
               cb_FT260_UARTTXDDrive = new System.Windows.Forms.ComboBox();
               chb_FT260_UARTTXDSlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTTXDSlew = new System.Windows.Forms.Label();
               cb_FT260_UARTRXDDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTRXDDrive = new System.Windows.Forms.Label();
               chb_FT260_UARTRXDSlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTRXDSlew = new System.Windows.Forms.Label();
               cb_FT260_UARTCTSDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTCTSDrive = new System.Windows.Forms.Label();
               chb_FT260_UARTCTSSlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTCTSSlew = new System.Windows.Forms.Label();
               cb_FT260_UARTRTSDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTRTSDrive = new System.Windows.Forms.Label();
               chb_FT260_UARTRTSSlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTRTSSlew = new System.Windows.Forms.Label();
               cb_FT260_UARTDTRDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTDTRDrive = new System.Windows.Forms.Label();
               chb_FT260_UARTDTRSlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTDTRSlew = new System.Windows.Forms.Label();
               cb_FT260_UARTDSRDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTDSRDrive = new System.Windows.Forms.Label();
               cb_FT260_UARTTXADrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_UARTTXADrive = new System.Windows.Forms.Label();
               chb_FT260_UARTTXASlew = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTTXASlew = new System.Windows.Forms.Label();
               chb_FT260_UARTDSRPullup = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTDSRPullup = new System.Windows.Forms.Label();
               chb_FT260_UARTDSRPulldown = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTDSRPulldown = new System.Windows.Forms.Label();
               chb_FT260_UARTRXDPullup = new System.Windows.Forms.CheckBox();
               lbl_FT260_UARTRXDPullup = new System.Windows.Forms.Label();
               chb_FT260_RIWakeupEnable = new System.Windows.Forms.CheckBox();
               lbl_FT260_RIWakeupEnable = new System.Windows.Forms.Label();
               cb_FT260_RIWakeupType = new System.Windows.Forms.ComboBox();
               lbl_FT260_RIWakeupType = new System.Windows.Forms.Label();
               p_FT260_BCD = new System.Windows.Forms.Panel();
               tl_FT260_BCD = new AutoScrollTableLayoutPanel();
               cb_FT260_BCDActiveLow = new System.Windows.Forms.ComboBox();
               lbl_FT260_BCDActiveLow = new System.Windows.Forms.Label();
               cb_FT260_BCDDrive = new System.Windows.Forms.ComboBox();
               lbl_FT260_BCDDrive = new System.Windows.Forms.Label();

               // FT260 Main Panel
               PanelStart(p_FT260, tl_FT260, 2);

               Label(lbl_FT260_EEPROM_ADDR, "EEPROM Address:");
               Nud(nud_FT260_EEPROM_ADDR, 0x50, 0x57, true, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_EEPROM_ADDR_BITS_1, "EEPROM Address Width:");
               ComboBox(cb_FT260_EEPROM_ADDR_BITS, new System.EventHandler(parent.control_Common_Handler));

               TableAdd(tl_FT260, lbl_FT260_EEPROM_ADDR, nud_FT260_EEPROM_ADDR);
               TableAdd(tl_FT260, lbl_FT260_EEPROM_ADDR_BITS_1, cb_FT260_EEPROM_ADDR_BITS);

               PanelEnd(p_FT260, tl_FT260);

               // FT260 Power  Panel
               PanelStart(p_FT260_POWER, tl_FT260_POWER, 2);

               CheckBox(chb_FT260_POWER_Enable, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_POWER_Enable, "Power Saving Enable:");

               CheckBox(chb_FT260_POWER_EnableWakeup, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_POWER_EnableWakeup, "Wakeup/Interrupt Enable:");

               ComboBox(cb_FT260_POWER_WakeupSource, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_POWER_WakeupSource, "Wakeup/Interrupt Source:");

               ComboBox(cb_FT260_POWER_WakeupWidth, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_POWER_WakeupWidth, "Interrupt Pulse Width:");

               ComboBox(cb_FT260_POWER_SuspendActiveLow, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_POWER_SuspendActiveLow, "Suspend Signal Polarity:");

               TableAdd(tl_FT260_POWER, lbl_FT260_POWER_Enable, chb_FT260_POWER_Enable);
               TableAdd(tl_FT260_POWER, lbl_FT260_POWER_EnableWakeup, chb_FT260_POWER_EnableWakeup);
               TableAdd(tl_FT260_POWER, lbl_FT260_POWER_WakeupSource, cb_FT260_POWER_WakeupSource);
               TableAdd(tl_FT260_POWER, lbl_FT260_POWER_WakeupWidth, cb_FT260_POWER_WakeupWidth);
               TableAdd(tl_FT260_POWER, lbl_FT260_POWER_SuspendActiveLow, cb_FT260_POWER_SuspendActiveLow);

               PanelEnd(p_FT260_POWER, tl_FT260_POWER);

               // FT260 GPIO Panels
               PanelStart(p_FT260_GPIOPin0, tl_FT260_GPIOPin0, 2);
               CheckBox(chb_FT260_GPIO0_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO0_Slew, "GPIO0 Slow Slew:");
               ComboBox(cb_FT260_GPIO0_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO0_Drive, "GPIO0 Drive Strength:");
               CheckBox(chb_FT260_GPIO0_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO0_PU, "GPIO0 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO0_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO0_PD, "GPIO0 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO0_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO0_Suspend, "GPIO0 Suspend:");
               TableAdd(tl_FT260_GPIOPin0, lbl_FT260_GPIO0_Slew, chb_FT260_GPIO0_Slew);
               TableAdd(tl_FT260_GPIOPin0, lbl_FT260_GPIO0_Drive, cb_FT260_GPIO0_Drive);
               TableAdd(tl_FT260_GPIOPin0, lbl_FT260_GPIO0_PU, chb_FT260_GPIO0_PU);
               TableAdd(tl_FT260_GPIOPin0, lbl_FT260_GPIO0_PD, chb_FT260_GPIO0_PD);
               TableAdd(tl_FT260_GPIOPin0, lbl_FT260_GPIO0_Suspend, cb_FT260_GPIO0_Suspend);
               PanelEnd(p_FT260_GPIOPin0, tl_FT260_GPIOPin0);

               PanelStart(p_FT260_GPIOPin1, tl_FT260_GPIOPin1, 2);
               CheckBox(chb_FT260_GPIO1_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO1_Slew, "GPIO1 Slow Slew:");
               ComboBox(cb_FT260_GPIO1_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO1_Drive, "GPIO1 Drive Strength:");
               CheckBox(chb_FT260_GPIO1_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO1_PU, "GPIO1 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO1_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO1_PD, "GPIO1 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO1_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO1_Suspend, "GPIO1 Suspend:");
               TableAdd(tl_FT260_GPIOPin1, lbl_FT260_GPIO1_Slew, chb_FT260_GPIO1_Slew);
               TableAdd(tl_FT260_GPIOPin1, lbl_FT260_GPIO1_Drive, cb_FT260_GPIO1_Drive);
               TableAdd(tl_FT260_GPIOPin1, lbl_FT260_GPIO1_PU, chb_FT260_GPIO1_PU);
               TableAdd(tl_FT260_GPIOPin1, lbl_FT260_GPIO1_PD, chb_FT260_GPIO1_PD);
               TableAdd(tl_FT260_GPIOPin1, lbl_FT260_GPIO1_Suspend, cb_FT260_GPIO1_Suspend);
               PanelEnd(p_FT260_GPIOPin1, tl_FT260_GPIOPin1);

               PanelStart(p_FT260_GPIOPin2, tl_FT260_GPIOPin2, 2);
               CheckBox(chb_FT260_GPIO2_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2_Slew, "GPIO2 Slow Slew:");
               ComboBox(cb_FT260_GPIO2_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2_Drive, "GPIO2 Drive Strength:");
               CheckBox(chb_FT260_GPIO2_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2_PU, "GPIO2 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO2_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2_PD, "GPIO2 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO2_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2_Suspend, "GPIO2 Suspend:");
               TableAdd(tl_FT260_GPIOPin2, lbl_FT260_GPIO2_Slew, chb_FT260_GPIO2_Slew);
               TableAdd(tl_FT260_GPIOPin2, lbl_FT260_GPIO2_Drive, cb_FT260_GPIO2_Drive);
               TableAdd(tl_FT260_GPIOPin2, lbl_FT260_GPIO2_PU, chb_FT260_GPIO2_PU);
               TableAdd(tl_FT260_GPIOPin2, lbl_FT260_GPIO2_PD, chb_FT260_GPIO2_PD);
               TableAdd(tl_FT260_GPIOPin2, lbl_FT260_GPIO2_Suspend, cb_FT260_GPIO2_Suspend);
               PanelEnd(p_FT260_GPIOPin2, tl_FT260_GPIOPin2);

               PanelStart(p_FT260_GPIOPin3, tl_FT260_GPIOPin3, 2);
               CheckBox(chb_FT260_GPIO3_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO3_Slew, "GPIO3 Slow Slew:");
               ComboBox(cb_FT260_GPIO3_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO3_Drive, "GPIO3 Drive Strength:");
               CheckBox(chb_FT260_GPIO3_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO3_PU, "GPIO3 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO3_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO3_PD, "GPIO3 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO3_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO3_Suspend, "GPIO3 Suspend:");
               TableAdd(tl_FT260_GPIOPin3, lbl_FT260_GPIO3_Slew, chb_FT260_GPIO3_Slew);
               TableAdd(tl_FT260_GPIOPin3, lbl_FT260_GPIO3_Drive, cb_FT260_GPIO3_Drive);
               TableAdd(tl_FT260_GPIOPin3, lbl_FT260_GPIO3_PU, chb_FT260_GPIO3_PU);
               TableAdd(tl_FT260_GPIOPin3, lbl_FT260_GPIO3_PD, chb_FT260_GPIO3_PD);
               TableAdd(tl_FT260_GPIOPin3, lbl_FT260_GPIO3_Suspend, cb_FT260_GPIO3_Suspend);
               PanelEnd(p_FT260_GPIOPin3, tl_FT260_GPIOPin3);

               PanelStart(p_FT260_GPIOPin4, tl_FT260_GPIOPin4, 2);
               CheckBox(chb_FT260_GPIO4_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO4_Slew, "GPIO4 Slow Slew:");
               ComboBox(cb_FT260_GPIO4_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO4_Drive, "GPIO4 Drive Strength:");
               CheckBox(chb_FT260_GPIO4_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO4_PU, "GPIO4 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO4_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO4_PD, "GPIO4 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO4_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO4_Suspend, "GPIO4 Suspend:");
               TableAdd(tl_FT260_GPIOPin4, lbl_FT260_GPIO4_Slew, chb_FT260_GPIO4_Slew);
               TableAdd(tl_FT260_GPIOPin4, lbl_FT260_GPIO4_Drive, cb_FT260_GPIO4_Drive);
               TableAdd(tl_FT260_GPIOPin4, lbl_FT260_GPIO4_PU, chb_FT260_GPIO4_PU);
               TableAdd(tl_FT260_GPIOPin4, lbl_FT260_GPIO4_PD, chb_FT260_GPIO4_PD);
               TableAdd(tl_FT260_GPIOPin4, lbl_FT260_GPIO4_Suspend, cb_FT260_GPIO4_Suspend);
               PanelEnd(p_FT260_GPIOPin4, tl_FT260_GPIOPin4);

               PanelStart(p_FT260_GPIOPin5, tl_FT260_GPIOPin5, 2);
               CheckBox(chb_FT260_GPIO5_Slew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO5_Slew, "GPIO5 Slow Slew:");
               ComboBox(cb_FT260_GPIO5_Drive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO5_Drive, "GPIO5 Drive Strength:");
               CheckBox(chb_FT260_GPIO5_PU, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO5_PU, "GPIO5 Pull-Up Enable:");
               CheckBox(chb_FT260_GPIO5_PD, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO5_PD, "GPIO5 Pull-Down Enable:");
               ComboBox(cb_FT260_GPIO5_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO5_Suspend, "GPIO5 Suspend:");
               TableAdd(tl_FT260_GPIOPin5, lbl_FT260_GPIO5_Slew, chb_FT260_GPIO5_Slew);
               TableAdd(tl_FT260_GPIOPin5, lbl_FT260_GPIO5_Drive, cb_FT260_GPIO5_Drive);
               TableAdd(tl_FT260_GPIOPin5, lbl_FT260_GPIO5_PU, chb_FT260_GPIO5_PU);
               TableAdd(tl_FT260_GPIOPin5, lbl_FT260_GPIO5_PD, chb_FT260_GPIO5_PD);
               TableAdd(tl_FT260_GPIOPin5, lbl_FT260_GPIO5_Suspend, cb_FT260_GPIO5_Suspend);
               PanelEnd(p_FT260_GPIOPin5, tl_FT260_GPIOPin5);

               PanelStart(p_FT260_GPIO, tl_FT260_GPIO, 2);
               ComboBox(cb_FT260_GPIO2, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIO2, "GPIO2 Function:");
               ComboBox(cb_FT260_GPIOA, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOA, "GPIOA Function:");
               ComboBox(cb_FT260_GPIOG, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOG, "GPIOG Function:");
               ComboBox(cb_FT260_GPIOA_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOA_Suspend, "GPIOA Suspend:");
               ComboBox(cb_FT260_GPIOB_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOB_Suspend, "GPIOB Suspend:");
               ComboBox(cb_FT260_GPIOC_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOC_Suspend, "GPIOC Suspend:");
               ComboBox(cb_FT260_GPIOD_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOD_Suspend, "GPIOD Suspend:");
               ComboBox(cb_FT260_GPIOE_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOE_Suspend, "GPIOE Suspend:");
               ComboBox(cb_FT260_GPIOF_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOF_Suspend, "GPIOF Suspend:");
               ComboBox(cb_FT260_GPIOG_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOG_Suspend, "GPIOG Suspend:");
               ComboBox(cb_FT260_GPIOH_Suspend, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_GPIOH_Suspend, "GPIOH Suspend:");
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIO2, cb_FT260_GPIO2);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOA, cb_FT260_GPIOA);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOG, cb_FT260_GPIOG);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOA_Suspend, cb_FT260_GPIOA_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOB_Suspend, cb_FT260_GPIOB_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOC_Suspend, cb_FT260_GPIOC_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOD_Suspend, cb_FT260_GPIOD_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOE_Suspend, cb_FT260_GPIOE_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOF_Suspend, cb_FT260_GPIOF_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOG_Suspend, cb_FT260_GPIOG_Suspend);
               TableAdd(tl_FT260_GPIO, lbl_FT260_GPIOH_Suspend, cb_FT260_GPIOH_Suspend);
               PanelEnd(p_FT260_GPIO, tl_FT260_GPIO);

               // FT260 HID-over-I2C Panel
               PanelStart(p_FT260_HIDOVERI2C, tl_FT260_HIDOVERI2C, 2);

               Nud(nud_FT260_HIDOVERI2C_ADDR, 0x00, 0x7F, true, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_ADDR, "Address:");
               Nud(nud_FT260_HIDOVERI2C_DEC_ADDR, 0x00, 0xFF, true, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_DEC_ADDR, "EEPROM Descriptor Offset:");
               ComboBox(cb_FT260_HIDOVERI2C_INTR, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_INTR, "External I2C Interrupt:");
               ComboBox(cb_FT260_HIDOVERI2C_IF_SUBCLASS, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_IF_SUBCLASS, "Interface Subclass:");
               ComboBox(cb_FT260_HIDOVERI2C_IF_PROTOCOL, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_IF_PROTOCOL, "Interface Protocol:");
               CheckBox(chb_FT260_HIDOVERI2C_POWER, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_POWER, "Power Support:");
               CheckBox(chb_FT260_HIDOVERI2C_IDLE, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_IDLE, "Idle Support:");
               CheckBox(chb_FT260_HIDOVERI2C_PROTOCOL, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_HIDOVERI2C_PROTOCOL, "Protocol Support:");

               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_ADDR, nud_FT260_HIDOVERI2C_ADDR);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_DEC_ADDR, nud_FT260_HIDOVERI2C_DEC_ADDR);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_INTR, cb_FT260_HIDOVERI2C_INTR);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_POWER, chb_FT260_HIDOVERI2C_POWER);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_IDLE, chb_FT260_HIDOVERI2C_IDLE);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_PROTOCOL, chb_FT260_HIDOVERI2C_PROTOCOL);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_IF_SUBCLASS, cb_FT260_HIDOVERI2C_IF_SUBCLASS);
               TableAdd(tl_FT260_HIDOVERI2C, lbl_FT260_HIDOVERI2C_IF_PROTOCOL, cb_FT260_HIDOVERI2C_IF_PROTOCOL);

               nud_FT260_HIDOVERI2C_ADDR.EndInit();
               nud_FT260_HIDOVERI2C_DEC_ADDR.EndInit();

               PanelEnd(p_FT260_HIDOVERI2C, tl_FT260_HIDOVERI2C);

               // FT260 UART Panel
               PanelStart(p_FT260_UART, tl_FT260_UART, 2);

               ComboBox(cb_FT260_UARTTXDDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTTXDDrive, "TXD Drive Strength:");
               ComboBox(cb_FT260_UARTRXDDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTRXDDrive, "RXD Drive Strength:");
               ComboBox(cb_FT260_UARTCTSDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTCTSDrive, "CTS Drive Strength:");
               ComboBox(cb_FT260_UARTRTSDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTRTSDrive, "RTS Drive Strength:");
               ComboBox(cb_FT260_UARTDTRDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTDTRDrive, "DTR Drive Strength:");
               ComboBox(cb_FT260_UARTDSRDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTDSRDrive, "DSR Drive Strength:");
               ComboBox(cb_FT260_UARTTXADrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTTXADrive, "TX Active Drive Strength:");
               CheckBox(chb_FT260_UARTTXDSlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTTXDSlew, "TXD Slow Slew:");
               CheckBox(chb_FT260_UARTRXDSlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTRXDSlew, "RXD Slow Slew:");
               CheckBox(chb_FT260_UARTCTSSlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTCTSSlew, "CTS Slow Slew:");
               CheckBox(chb_FT260_UARTRTSSlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTRTSSlew, "RTS Slow Slew:");
               CheckBox(chb_FT260_UARTDSRPullup, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTDSRPullup, "DSR Weak Pullup:");
               CheckBox(chb_FT260_UARTDSRPulldown, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTDSRPulldown, "DSR Weak Pulldown:");
               CheckBox(chb_FT260_UARTRXDPullup, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTRXDPullup, "RXD Weak Pullup:");
               CheckBox(chb_FT260_RIWakeupEnable, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_RIWakeupEnable, "RI Wakeup Enable:");
               ComboBox(cb_FT260_RIWakeupType, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_RIWakeupType, "RI Wakeup Type:");
               CheckBox(chb_FT260_UARTDTRSlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTDTRSlew, "DTR Slow Slew:");
               CheckBox(chb_FT260_UARTTXASlew, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_UARTTXASlew, "TX Active Slow Slew:");

               TableAdd(tl_FT260_UART, lbl_FT260_UARTTXDDrive, cb_FT260_UARTTXDDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTTXDSlew, chb_FT260_UARTTXDSlew);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTRXDDrive, cb_FT260_UARTRXDDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTRXDSlew, chb_FT260_UARTRXDSlew);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTRXDPullup, chb_FT260_UARTRXDPullup);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTCTSDrive, cb_FT260_UARTCTSDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTCTSSlew, chb_FT260_UARTCTSSlew);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTRTSDrive, cb_FT260_UARTRTSDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTRTSSlew, chb_FT260_UARTRTSSlew);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTDTRDrive, cb_FT260_UARTDTRDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTDTRSlew, chb_FT260_UARTDTRSlew);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTDSRDrive, cb_FT260_UARTDSRDrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTDSRPullup, chb_FT260_UARTDSRPullup);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTDSRPulldown, chb_FT260_UARTDSRPulldown);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTTXADrive, cb_FT260_UARTTXADrive);
               TableAdd(tl_FT260_UART, lbl_FT260_UARTTXASlew, chb_FT260_UARTTXASlew);
               TableAdd(tl_FT260_UART, lbl_FT260_RIWakeupEnable, chb_FT260_RIWakeupEnable);
               TableAdd(tl_FT260_UART, lbl_FT260_RIWakeupType, cb_FT260_RIWakeupType);

               PanelEnd(p_FT260_UART, tl_FT260_UART);

               // FT260 BCD Panel
               PanelStart(p_FT260_BCD, tl_FT260_BCD, 2);

               ComboBox(cb_FT260_BCDActiveLow, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_BCDActiveLow, "BCD Output Active Low:");
               ComboBox(cb_FT260_BCDDrive, new System.EventHandler(parent.control_Common_Handler));
               Label(lbl_FT260_BCDDrive, "BCD Drive Strength:");

               TableAdd(tl_FT260_BCD, lbl_FT260_BCDActiveLow, cb_FT260_BCDActiveLow);
               TableAdd(tl_FT260_BCD, lbl_FT260_BCDDrive, cb_FT260_BCDDrive);

               PanelEnd(p_FT260_BCD, tl_FT260_BCD);
          }

          /// <summary>
          /// Adds the twelve panels built by InitializeComponent to p.Controls, in the order
          /// written here. It must be called after InitializeComponent, or the panel fields are not
          /// yet set.
          /// </summary>
          public void InitializeComponent2(Panel p)
          {
               // Assemble
               p.Controls.Add(p_FT260);
               // The GPIO function and lettered-pin suspend panel is added ahead of the six
               // per-pin panels.
               p.Controls.Add(p_FT260_GPIO);
               // Per-pin panels follow for GPIO0 through GPIO5, one panel per pin.
               p.Controls.Add(p_FT260_GPIOPin0);
               p.Controls.Add(p_FT260_GPIOPin1);
               p.Controls.Add(p_FT260_GPIOPin2);
               p.Controls.Add(p_FT260_GPIOPin3);
               p.Controls.Add(p_FT260_GPIOPin4);
               p.Controls.Add(p_FT260_GPIOPin5);
               // Power, HID-over-I2C, UART and BCD panels come last, after all GPIO panels.
               p.Controls.Add(p_FT260_POWER);
               p.Controls.Add(p_FT260_HIDOVERI2C);
               p.Controls.Add(p_FT260_UART);
               p.Controls.Add(p_FT260_BCD);
          }

          /// <summary>
          /// Gives every input a fresh List&lt;string&gt; Tag that starts with "Hardware_Specific",
          /// then a group name, then the setting name, with an extra pin level for per-pin GPIO
          /// settings. Any Tag set earlier is replaced. Labels and panels get no Tag. It must run
          /// after InitializeComponent, since it reads the control fields.
          /// </summary>
          public void SetControlStrings()
          {
               // The two EEPROM settings sit directly under Hardware_Specific, so their lists hold
               // two names and not three.
               nud_FT260_EEPROM_ADDR.Tag = new List<string>(new string[] { "Hardware_Specific", "EEPROM_Address" });
               cb_FT260_EEPROM_ADDR_BITS.Tag = new List<string>(new string[] { "Hardware_Specific", "EEPROM_Address_bits" });
               // Power settings share the Power_Settings group; each checkbox or combo box maps to
               // one setting name.
               chb_FT260_POWER_Enable.Tag = new List<string>(new string[] { "Hardware_Specific", "Power_Settings", "Enable_Power_Saving" });
               chb_FT260_POWER_EnableWakeup.Tag = new List<string>(new string[] { "Hardware_Specific", "Power_Settings", "Enable_Wakeup_Interrupt" });
               cb_FT260_POWER_WakeupSource.Tag = new List<string>(new string[] { "Hardware_Specific", "Power_Settings", "Wakeup_Interrupt_Condition" });
               cb_FT260_POWER_WakeupWidth.Tag = new List<string>(new string[] { "Hardware_Specific", "Power_Settings", "Wakeup_Interrupt_Width" });
               cb_FT260_POWER_SuspendActiveLow.Tag = new List<string>(new string[] { "Hardware_Specific", "Power_Settings", "Suspend_Output_Polarity" });
               // Pin function selectors sit directly under GPIO, without a pin level, giving three
               // names per list.
               cb_FT260_GPIO2.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2_Function" });
               cb_FT260_GPIOA.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOA_Function" });
               cb_FT260_GPIOG.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOG_Function" });
               // Per-pin settings add the pin name as a level: for example, GPIO3 drive becomes
               // Hardware_Specific, GPIO, GPIO3, GPIO_Drive, which is four names.
               cb_FT260_GPIO0_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO0", "GPIO_Drive" });
               cb_FT260_GPIO1_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO1", "GPIO_Drive" });
               cb_FT260_GPIO2_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2", "GPIO_Drive" });
               cb_FT260_GPIO3_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO3", "GPIO_Drive" });
               cb_FT260_GPIO4_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO4", "GPIO_Drive" });
               cb_FT260_GPIO5_Drive.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO5", "GPIO_Drive" });
               chb_FT260_GPIO0_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO0", "GPIO_SlowSlew" });
               chb_FT260_GPIO1_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO1", "GPIO_SlowSlew" });
               chb_FT260_GPIO2_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2", "GPIO_SlowSlew" });
               chb_FT260_GPIO3_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO3", "GPIO_SlowSlew" });
               chb_FT260_GPIO4_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO4", "GPIO_SlowSlew" });
               chb_FT260_GPIO5_Slew.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO5", "GPIO_SlowSlew" });
               chb_FT260_GPIO0_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO0", "GPIO_PullDown" });
               chb_FT260_GPIO1_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO1", "GPIO_PullDown" });
               chb_FT260_GPIO2_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2", "GPIO_PullDown" });
               chb_FT260_GPIO3_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO3", "GPIO_PullDown" });
               chb_FT260_GPIO4_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO4", "GPIO_PullDown" });
               chb_FT260_GPIO5_PD.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO5", "GPIO_PullDown" });
               chb_FT260_GPIO0_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO0", "GPIO_PullUp" });
               chb_FT260_GPIO1_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO1", "GPIO_PullUp" });
               chb_FT260_GPIO2_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2", "GPIO_PullUp" });
               chb_FT260_GPIO3_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO3", "GPIO_PullUp" });
               chb_FT260_GPIO4_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO4", "GPIO_PullUp" });
               chb_FT260_GPIO5_PU.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO5", "GPIO_PullUp" });
               cb_FT260_GPIO0_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO0", "GPIO_Suspend" });
               cb_FT260_GPIO1_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO1", "GPIO_Suspend" });
               cb_FT260_GPIO2_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO2", "GPIO_Suspend" });
               cb_FT260_GPIO3_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO3", "GPIO_Suspend" });
               cb_FT260_GPIO4_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO4", "GPIO_Suspend" });
               cb_FT260_GPIO5_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIO5", "GPIO_Suspend" });
               // Lettered-pin suspend settings put the pin letter into the setting name, for
               // example GPIOA_Suspend, and have no separate pin level, unlike GPIO0 to GPIO5.
               cb_FT260_GPIOA_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOA_Suspend" });
               cb_FT260_GPIOB_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOB_Suspend" });
               cb_FT260_GPIOC_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOC_Suspend" });
               cb_FT260_GPIOD_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOD_Suspend" });
               cb_FT260_GPIOE_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOE_Suspend" });
               cb_FT260_GPIOF_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOF_Suspend" });
               cb_FT260_GPIOG_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOG_Suspend" });
               cb_FT260_GPIOH_Suspend.Tag = new List<string>(new string[] { "Hardware_Specific", "GPIO", "GPIOH_Suspend" });
               // HID-over-I2C settings use the HID_over_I2C group; the address and descriptor
               // offset entries belong to the two numeric boxes.
               nud_FT260_HIDOVERI2C_ADDR.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "I2C_Slave_Address" });
               nud_FT260_HIDOVERI2C_DEC_ADDR.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "EEPROM_Descriptor_Offset" });
               cb_FT260_HIDOVERI2C_INTR.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "I2C_Interrupt" });
               chb_FT260_HIDOVERI2C_POWER.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "Power_Support" });
               chb_FT260_HIDOVERI2C_IDLE.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "Idle_Support" });
               chb_FT260_HIDOVERI2C_PROTOCOL.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "Protocol_Support" });
               cb_FT260_HIDOVERI2C_IF_SUBCLASS.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "Interface_Subclass" });
               cb_FT260_HIDOVERI2C_IF_PROTOCOL.Tag = new List<string>(new string[] { "Hardware_Specific", "HID_over_I2C", "Interface_Protocol" });
               // UART drive, slew, pull and RI wakeup settings all share the UART group.
               cb_FT260_UARTTXDDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "TXD_Drive" });
               cb_FT260_UARTRXDDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RXD_Drive" });
               cb_FT260_UARTCTSDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "CTS_Drive" });
               cb_FT260_UARTRTSDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RTS_Drive" });
               cb_FT260_UARTDTRDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "DTR_Drive" });
               cb_FT260_UARTDSRDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "DSR_Drive" });
               cb_FT260_UARTTXADrive.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "TX_Active_Drive" });
               chb_FT260_UARTTXDSlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "TXD_SlowSlew" });
               chb_FT260_UARTRXDSlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RXD_SlowSlew" });
               chb_FT260_UARTCTSSlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "CTS_SlowSlew" });
               chb_FT260_UARTRTSSlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RTS_SlowSlew" });
               chb_FT260_UARTDTRSlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "DTR_SlowSlew" });
               chb_FT260_UARTTXASlew.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "TX_Active_SlowSlew" });
               chb_FT260_UARTDSRPullup.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "DSR_WeakPullup" });
               chb_FT260_UARTDSRPulldown.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "DSR_WeakPulldown" });
               // The setting name here is RXD_PullUp, while the DSR entries use the DSR_WeakPullup
               // and DSR_WeakPulldown form.
               chb_FT260_UARTRXDPullup.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RXD_PullUp" });
               chb_FT260_RIWakeupEnable.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RI_Wakeup_Enable" });
               cb_FT260_RIWakeupType.Tag = new List<string>(new string[] { "Hardware_Specific", "UART", "RI_Wakeup_Type" });
               // The two BCD controls map under the Battery_Charge_Detect group.
               cb_FT260_BCDActiveLow.Tag = new List<string>(new string[] { "Hardware_Specific", "Battery_Charge_Detect", "BCD_OutputActiveLow" });
               cb_FT260_BCDDrive.Tag = new List<string>(new string[] { "Hardware_Specific", "Battery_Charge_Detect", "BCD_Drive" });
          }
          #endregion
     }
}
