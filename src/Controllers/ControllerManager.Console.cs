// Console mode of the controller: one command per run from the command line, no window; the exit
// code is 1 when the command reported an error or the arguments are wrong.
namespace Pridevex.ZWave.Programmer.Controllers
{
    using System;
    using System.Collections.Generic;
    using Pridevex.Framework;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer.Actions;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Properties;

    public partial class ControllerManager
    {
        /// <summary>
        /// Decides the exit code of RunConsole, since a run ends with 1 once it is true. In this
        /// file it is set when a detect, version or upgrade command fails, and the lock-bit read
        /// checks it before printing a value.
        /// </summary>
        private bool mConsoleError;
        /// <summary>
        /// Stays 0 unless -p is given. Any value other than 0 makes RunConsoleCommand call the
        /// overloads that take the port and this number.
        /// </summary>
        private int mConsoleProgInterface;

        /// <summary>
        /// Printed to standard error after every argument error, together with the message that
        /// explains it.
        /// </summary>
        private const string Usage =
            "Usage: ZWaveProgrammer.exe [-i PORT] [-p N] [-c CHIP] COMMAND [ARGUMENT]\n" +
            "  -i PORT    programming interface by port name, e.g. SIM1 (default: the last used one)\n" +
            "  -p N       0 programmer board (SPI), 1 UART, 2 I2C (default: 0)\n" +
            "  -c CHIP    chip family ZW010x, ZW020x, ZW030x, ZW040x or ZW050x (default: the last detected)\n" +
            "Commands:\n" +
            "  -d         detect the chip\n" +
            "  -fe        erase the flash\n" +
            "  -fr FILE   read the flash into the hex FILE\n" +
            "  -fw FILE   write the hex FILE into the flash\n" +
            "  -fp FILE   program the hex FILE into the flash (write and verify)\n" +
            "  -fc FILE   compare the flash with the hex FILE\n" +
            "  -fo        read the RF options from the flash\n" +
            "  -ee        erase the EEPROM\n" +
            "  -er FILE   read the EEPROM into the hex FILE\n" +
            "  -ew FILE   write the hex FILE into the EEPROM\n" +
            "  -hw HEX    write the home ID HEX, e.g. C0FFEE01\n" +
            "  -lr        read the lock bits\n" +
            "  -ls HEX    set the lock bits: one byte, nine for ZW050x (e.g. FFFFFFFFFFFFFFFFFF)\n" +
            "  -v         read the programmer firmware version\n" +
            "  -u FILE    upgrade the programmer firmware from the hex FILE\n" +
            "  -ul        upgrade the programmer firmware to the bundled one\n" +
            "  -r         reset the Z-Wave module\n" +
            "  -sr FILE   read the SRAM into the hex FILE (ZW050x)\n" +
            "  -sw FILE   write the hex FILE into the SRAM (ZW050x)\n" +
            "  -sc FILE   compare the SRAM with the hex FILE (ZW050x)\n" +
            "  -sx FILE   write the hex FILE into the SRAM and run it (ZW050x)\n" +
            "  -crc       run the flash CRC check (ZW050x)\n" +
            "  -mr FILE   read the MTP into the hex FILE (ZW050x)\n" +
            "  -me        erase the MTP (ZW050x)\n" +
            "  -mp FILE   program the hex FILE into the MTP (ZW050x)\n" +
            "  -nr        read the NVR (ZW050x)";

        /// <summary>
        /// Switches of the commands, each with true when it takes an argument.
        /// </summary>
        private static readonly Dictionary<string, bool> ConsoleCommands = new Dictionary<string, bool>
        {
            { "-d", false }, { "-fe", false }, { "-fr", true }, { "-fw", true }, { "-fp", true },
            { "-fc", true }, { "-fo", false }, { "-ee", false }, { "-er", true }, { "-ew", true },
            { "-hw", true }, { "-lr", false }, { "-ls", true }, { "-v", false }, { "-u", true },
            { "-ul", false }, { "-r", false }, { "-sr", true }, { "-sw", true }, { "-sc", true },
            { "-sx", true }, { "-crc", false }, { "-mr", true }, { "-me", false }, { "-mp", true },
            { "-nr", false }
        };

        /// <summary>
        /// Set to true at the start of RunConsole and never reset in this file.
        /// </summary>
        public bool IsConsoleMode { get; private set; }

        /// <summary>
        /// The chip family the command line names for the compatibility check.
        /// </summary>
        public ChipTypes ConsoleChipType { get; private set; }

        /// <summary>
        /// Reads the arguments and runs the command; returns the exit code.
        /// </summary>
        private int RunConsole(string[] args)
        {
            // Set before any argument is read, so it is already true on every return path,
            // including usage errors.
            IsConsoleMode = true;
            // The saved chip family is the default and is replaced only by a valid -c value.
            ConsoleChipType = Settings.Default.SelectedChipType;
            string portName = null;
            string command = null;
            string argument = null;

            // Options and the command may come in any order. A switch that takes an argument uses
            // up the next element of args.
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                // -i, -p and -c always take a value, and a command takes one when its table entry
                // says so. For example, "-fr" takes one and "-d" does not.
                bool takesArgument = name == "-i" || name == "-p" || name == "-c" ||
                    (ConsoleCommands.ContainsKey(name) && ConsoleCommands[name]);
                // -i, -p and -c get past this check only because takesArgument is true for them.
                if (!ConsoleCommands.ContainsKey(name) && !takesArgument)
                    return UsageError("Unknown argument: " + name);
                // Only a second command is refused here. Repeating an option such as -i is
                // allowed, and the last value wins.
                if (ConsoleCommands.ContainsKey(name) && command != null)
                    return UsageError("Only one command can be given: " + name);
                string value = null;
                if (takesArgument)
                {
                    // The value is missing when the switch is the last element. For example, "-fr"
                    // alone stops here.
                    if (i + 1 >= args.Length)
                        return UsageError(name + ": " + Resources.MsgParameterNotSpecified);
                    // The pre-increment skips the value so the next pass does not read it as a
                    // switch. Because of this, "-fr -d" takes "-d" as the file name.
                    value = args[++i];
                }

                if (name == "-i")
                    portName = value;
                else if (name == "-p")
                {
                    // Only the exact strings "0", "1" and "2" pass, so "01" is refused and the
                    // int.Parse below cannot throw.
                    if (value != "0" && value != "1" && value != "2")
                        return UsageError("Unknown interface number: " + value);
                    mConsoleProgInterface = int.Parse(value);
                }
                else if (name == "-c")
                {
                    // Tries each value from ZW010x upward and compares its name with the argument,
                    // ignoring case. For "zw040x" the loop stops at ZW040x; for a name that
                    // matches nothing, chip ends above ZW050x.
                    byte chip = ChipTypes.ZW010x;
                    while (chip <= ChipTypes.ZW050x && !String.Equals(((ChipTypes)chip).ToString(), value, StringComparison.OrdinalIgnoreCase))
                        chip++;
                    if (chip > ChipTypes.ZW050x)
                        return UsageError("Unknown chip family: " + value);
                    // In this file the family decides only whether -lr and -ls take the ZW050x
                    // lock-bit path.
                    ConsoleChipType = chip;
                }
                else
                {
                    // Only a table command reaches this branch; argument stays null for commands
                    // that take none.
                    command = name;
                    argument = value;
                }
            }
            // A command line made of options only, such as "-i SIM1", ends here.
            if (command == null)
                return UsageError("COMMAND: " + Resources.MsgParameterNotSpecified);

            // The interface named on the command line, or the last used one, must exist.
            List<Win32PnPEntityClass> interfaces = Win32PnPEntityClass.GetProgrammingInterfaces();
            // With no interface present the run stops before any port name is compared.
            if (interfaces.Count == 0)
                return UsageError(Resources.MsgNoCommInterfaces);
            // Without -i, the last used device from the settings is looked up.
            if (portName == null)
                portName = Settings.Default.LastUsedDevice;
            // Cleared first, so only a match from the current interface list can pass the null
            // check below.
            DocumentModel.PortInfo = null;
            foreach (Win32PnPEntityClass portInfo in interfaces)
            {
                // Names are compared ignoring case; if several interfaces match, the last one in
                // the list is kept.
                if (String.Equals(portInfo.PortName, portName, StringComparison.OrdinalIgnoreCase))
                    DocumentModel.PortInfo = portInfo;
            }
            if (DocumentModel.PortInfo == null)
                return UsageError(portName + ": " + Resources.MsgIncorrectSerialPort);
            // The name is saved as the interface list spells it, so a later run without -i finds
            // the same interface.
            Settings.Default.LastUsedDevice = DocumentModel.PortInfo.PortName;
            Settings.Default.Save();

            // Any exception from the command is shown through ShowMessage with its error flag set,
            // instead of leaving RunConsole.
            try
            {
                RunConsoleCommand(command, argument);
            }
            catch (Exception exception)
            {
                ShowMessage(exception.Message, true, true);
            }
            return mConsoleError ? 1 : 0;
        }

        /// <summary>
        /// Returns 1 so that callers can hand it straight back as the exit code.
        /// </summary>
        private int UsageError(string message)
        {
            Console.Error.WriteLine(message);
            Console.Error.WriteLine(Usage);
            return 1;
        }

        /// <summary>
        /// Calls the job's command-line method: the port overload where the interface is not 0.
        /// </summary>
        private void RunConsoleCommand(string command, string argument)
        {
            // These values are taken once before the switch. The working mode is read for every
            // command, but only the SRAM commands pass it on.
            ProgrammerActions programmer = Actions.ProgrammerActions;
            ZW050xFormActions zw050x = Actions.ZW050xFormActions;
            Win32PnPEntityClass portInfo = DocumentModel.PortInfo;
            int progInterface = mConsoleProgInterface;
            // Interface 0 uses the overloads without a port. Interfaces 1 and 2 pass portInfo and
            // the interface number.
            bool isPort = progInterface != 0;
            WorkingModes workingMode = zw050x.GetSelectedWorkingMode();

            // Parsing accepts only the keys of ConsoleCommands, and each of its 26 keys has a case
            // here.
            switch (command)
            {
                case "-d":
                    // Only detection sets the error flag itself here; on success it prints the
                    // detected chip family.
                    if (programmer.DetectDevice(true))
                        ShowMessage(Resources.MsgStatusDetectedDevice + DocumentModel.SelectedChipType, false, true);
                    else
                        mConsoleError = true;
                    break;
                case "-fe":
                    if (isPort) programmer.FlashErase(true, portInfo, progInterface);
                    else programmer.FlashErase(true);
                    break;
                case "-fr":
                    if (isPort) programmer.FlashRead(true, argument, portInfo, progInterface);
                    else programmer.FlashRead(true, argument);
                    break;
                case "-fw":
                    if (isPort) programmer.FlashWrite(true, argument, false, portInfo, progInterface);
                    else programmer.FlashWrite(true, argument, false);
                    break;
                case "-fp":
                    if (isPort) programmer.FlashProgram(true, argument, false, portInfo, progInterface);
                    else programmer.FlashProgram(true, argument, false);
                    break;
                case "-fc":
                    if (isPort) programmer.FlashCompare(true, argument, portInfo, progInterface);
                    else programmer.FlashCompare(true, argument);
                    break;
                case "-fo":
                    if (isPort) programmer.FlashReadOptions(true, portInfo, progInterface);
                    else programmer.FlashReadOptions(true);
                    break;
                // The EEPROM, home ID and MTP commands have no port overload here, so -p makes no
                // difference to them.
                case "-ee":
                    programmer.EEPROMErase(true);
                    break;
                case "-er":
                    programmer.EEPROMRead(true, argument);
                    break;
                case "-ew":
                    programmer.EEPROMWrite(true, argument);
                    break;
                case "-hw":
                    programmer.WriteHomeId(true, argument);
                    break;
                case "-lr":
                    if (ConsoleChipType == ChipTypes.ZW050x)
                    {
                        // For ZW050x the call fills the list; nothing is printed when it stays
                        // empty.
                        List<byte> lockBits = new List<byte>();
                        if (isPort) programmer.LockBitsReadZW050x(true, lockBits, progInterface);
                        else programmer.LockBitsReadZW050x(true, lockBits);
                        if (lockBits.Count > 0)
                            ShowMessage("Lock bits: " + Tools.ToHexString(lockBits.ToArray()), false, true);
                    }
                    else
                    {
                        // Other families have a single lock byte.
                        byte lockBits = programmer.LockBitsRead(true);
                        if (!mConsoleError)
                            ShowMessage("Lock bits: " + Tools.ToHexString(lockBits), false, true);
                    }
                    break;
                case "-ls":
                    if (ConsoleChipType == ChipTypes.ZW050x)
                    {
                        // For ZW050x every byte of the hex argument is passed on. Other families
                        // use only the first byte, so "FF00" sets FF.
                        List<byte> lockBits = new List<byte>(Tools.FromHexString(argument));
                        if (isPort) programmer.LockBitsSetZW050x(lockBits, true, progInterface);
                        else programmer.LockBitsSetZW050x(lockBits, true);
                    }
                    else
                        programmer.LockBitsSet(Tools.FromHexString(argument)[0], true);
                    break;
                case "-v":
                    int version;
                    int revision;
                    // Printed as version and revision joined by a dot, so 3 and 12 give "3.12".
                    if (programmer.GetCurrentFirmwareVersion(true, out version, out revision))
                        ShowMessage(Resources.MsgFirmwareVersionLabel + version + "." + revision, false, true);
                    else
                        mConsoleError = true;
                    break;
                case "-u":
                    // The job reports its completion as an error too, so its result decides.
                    mConsoleError = !programmer.UpgradeFirmware(true, argument);
                    break;
                case "-ul":
                    // 1 means no upgrade is needed and -1 means failure. Any other result leaves
                    // the error flag as it was.
                    int upgradeResult = programmer.UpgradeLatestFirmware(true);
                    if (upgradeResult == 1)
                        ShowMessage(Resources.MsgFirmwareUpgradeNotNeeded, false, true);
                    else if (upgradeResult == -1)
                        mConsoleError = true;
                    break;
                // With the programmer board the Z-Wave module is reset through it; otherwise the
                // device at the port is reset.
                case "-r":
                    if (isPort) programmer.DeviceReset(true, portInfo, progInterface);
                    else programmer.ResetZWaveModule(true);
                    break;
                case "-sr":
                    if (isPort) zw050x.SramRead(true, argument, portInfo, progInterface);
                    else zw050x.SramRead(true, argument, workingMode);
                    break;
                case "-sw":
                    if (isPort) zw050x.SramWrite(true, argument, workingMode, portInfo, progInterface);
                    else zw050x.SramWrite(true, argument, workingMode);
                    break;
                case "-sc":
                    if (isPort) zw050x.SramCompare(true, argument, workingMode, portInfo, progInterface);
                    else zw050x.SramCompare(true, argument, workingMode);
                    break;
                case "-sx":
                    if (isPort) zw050x.SramWriteAndRunMode(true, argument, workingMode, portInfo, progInterface);
                    else zw050x.SramWriteAndRunMode(true, argument, workingMode);
                    break;
                case "-crc":
                    if (isPort) zw050x.CrcCheckRun(true, portInfo, progInterface);
                    else zw050x.CrcCheckRun(true);
                    break;
                case "-mr":
                    zw050x.MtpRead(true, argument);
                    break;
                case "-me":
                    zw050x.MtpErase(true);
                    break;
                case "-mp":
                    zw050x.MtpProgram(true, argument);
                    break;
                case "-nr":
                    // Returns null when the NVR cannot be read, which leads to the error message
                    // below.
                    byte[] nvr = isPort ? zw050x.NvrDataRead(true, portInfo, progInterface, false) : zw050x.NvrDataRead(true, false);
                    if (nvr != null)
                    {
                        // Prints the NVR as Intel HEX text starting at address 0 with 16 bytes per
                        // record, and leaves out records whose bytes are all 0xFF. For example,
                        // 256 bytes give at most 16 data records plus the end record.
                        ShowMessage(HexFileHelper.WriteIntelHexFile(nvr, 0, nvr.Length, 16, 0xFF, false), false, true);
                        ShowMessage(Resources.MsgReadROMDone, false, true);
                    }
                    else
                        ShowMessage(Resources.ErrorCantReadNvr, true, true);
                    break;
            }
        }
    }
}
