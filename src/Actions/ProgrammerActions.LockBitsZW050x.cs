/*
 * Reads and writes the lock bytes of a ZW050x chip. Each device routine follows the same sequence:
 * open a device, enter programming mode, read the signature bits, check chip-type compatibility,
 * transfer lock bytes, leave programming mode unless the HoldDeviceInReset setting is on, and
 * close the device in a finally block. OnLockBitsReadZW050x picks a read routine from the
 * programming interface selected in ControllerManager and runs it through DoAction, filling a list
 * that it then returns. Failures are reported through ShowMessage and are not rethrown.
 */
using System;
using System.Collections.Generic;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Enums;

namespace Pridevex.ZWave.Programmer.Actions
{
    public partial class ProgrammerActions : BaseAction
    {
        /// <summary>
        /// Writes provided values to the lock bytes of the ZW050x
        /// </summary>
        /// <param name="lockBits">Collection of lock bytes</param>
        /// <param name="isCommandPrompt">Indicates call from command prompt</param>
        public void LockBitsSetZW050x(List<byte> lockBits, bool isCommandPrompt)
        {
            // The device comes from DeviceOpen and is released by DeviceClose in the finally
            // block, whether the write succeeds, fails or throws.
            var device = ControllerManager.DeviceOpen();
            try
            {
                // The progress message appears only in command prompt mode; the GUI path shows no
                // start message here.
                if (isCommandPrompt)
                {
                    ControllerManager.ShowMessage(Resources.MsgLockBitsSetProgress,
                                                  isCommandPrompt: isCommandPrompt);
                }
                // If programming mode cannot be entered, nothing is written and only the error
                // message is shown.
                if (device.SetProgrammingMode(true))
                {
                    // The signature is read before the chip-type check, which is given this same
                    // device object.
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // Without a Flash LED the write loop is skipped entirely, so no lock byte
                        // is written and no message is shown, yet programming mode is still left
                        // below.
                        var led = device.Leds.GetByType(LedTypes.Flash);
                        if (led != null)
                        {
                            led.SetState(true);
                            // The list index is the lock byte position, so a list of 3 bytes
                            // writes positions 0, 1 and 2. An empty list writes nothing and shows
                            // no message.
                            for (var i = 0; i < lockBits.Count; ++i)
                            {
                                if (device.WriteLockBit(i, lockBits[i]))
                                {
                                    // This message is shown once per byte written, so 9 bytes
                                    // produce 9 messages. Outside command prompt mode it is shown
                                    // only as a debug message.
                                    ControllerManager.ShowMessage("Set Lock Bits completed.",
                                                                  isCommandPrompt: isCommandPrompt,
                                                                  isDebug: !isCommandPrompt);
                                }
                                else
                                {
                                    ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet,
                                                                  isError: true,
                                                                  isCommandPrompt: isCommandPrompt);
                                    // The first failed write stops the loop: later bytes are not
                                    // written, and bytes already written stay written.
                                    break;
                                }
                            }
                            led.SetState(false);
                        }
                        
                        // With HoldDeviceInReset set, the chip stays in programming mode. On an
                        // incompatible chip this step is not reached.
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                            device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType,
                                                      isError: true,
                                                      isCommandPrompt: isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode,
                                                  isError: true,
                                                  isCommandPrompt: isCommandPrompt);
                }
            }
            catch
            {
                // Any exception is reported as the generic set error, and its details are
                // discarded.
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet,
                                              isError: true,
                                              isCommandPrompt: isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Returns the lock bytes read through the selected interface. The list is empty if no port
        /// is selected, if the interface matches neither branch, or if reading failed before any
        /// byte was added.
        /// </summary>
        internal List<byte> OnLockBitsReadZW050x(bool isCommandPrompt)
        {
            var lockBits = new List<byte>();

            // Without port information no read is attempted; an error is shown and an empty list
            // is returned.
            if(ControllerManager.DocumentModel.PortInfo != null)
            {
                var progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    // The delegate captures lockBits, so the read fills the same list that this
                    // method returns.
                    ControllerManager.DoAction(delegate
                    {
                        LockBitsReadZW050x(isCommandPrompt, lockBits);
                    }, Resources.MsgLockBitsReadProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    // The Serial API path runs a nested action first. It switches the form to the
                    // Serial API interface, marks ResetN as available and clears the ATmega
                    // detection flag, and only then reads using the explicit interface.
                    ControllerManager.DoAction(delegate
                                                   {
                                                       EventHandler eventHandlerDelegate = delegate
                                                       {
                                                           ControllerManager.ZW050xForm.SetProgrammingInterface((int)ProgInterface.SerialApiProgrammingInterface);
                                                           ControllerManager.IsResetNAvailable = true;
                                                           ControllerManager.IsAtmegaDetected = false;
                                                       };
                                                       ControllerManager.DoAction(eventHandlerDelegate, Resources.MsgLockBitsReadProgress, false);
                                                       // This overload builds its own AutoProgDevice from
                                                       // progInterface instead of using DeviceOpen.
                                                       LockBitsReadZW050x(isCommandPrompt, lockBits, progInterface);
                                                   }, Resources.MsgLockBitsReadProgress, false, 0);
                }
            }
            else
            {
                 ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, isError: true);
                
            }
            
            return lockBits;
        }

        /// <summary>
        /// Reads lock bytes of the ZW050x with provided programming interface
        /// </summary>
        /// <param name="isCommandPrompt">Indicates call from command prompt</param>
        /// <param name="lockBits">Collection to read lock bytes in</param>
        /// <param name="progInterface">Programming interface to use</param>
        public void LockBitsReadZW050x(bool isCommandPrompt, List<byte> lockBits, int progInterface)
        {
            // This device is created directly from the interface and port info, so it is released
            // with device.Close in the finally block rather than with DeviceClose.
            var device = new AutoProgDevice(progInterface, ControllerManager.DocumentModel.PortInfo, ControllerManager);
            try
            {
                if (isCommandPrompt)
                {
                    ControllerManager.ShowMessage(Resources.MsgLockBitsReadProgress,
                                                  isCommandPrompt: isCommandPrompt);
                }
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // Exactly nine lock bytes, at indices 0 to 8, are appended. The caller's
                        // list is not cleared, so any earlier contents stay in front of them.
                        for (var i = 0; i < 9; i++)
                        {
                            lockBits.Add(device.ReadLockBit(i));
                        }
                        // No LED is driven in this overload; only the programming-mode exit
                        // depends on the setting.
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType,
                                                      isError: true,
                                                      isCommandPrompt: isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode,
                                                  isError: true,
                                                  isCommandPrompt: isCommandPrompt);
                }
            }
            catch
            {
                // An exception during the loop leaves the list partly filled; for example, a
                // failure at index 4 leaves four bytes.
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsRead,
                                              isError: true,
                                              isCommandPrompt: isCommandPrompt);
            }
            finally
            {
                device.Close();
            }
        }
        /// <summary>
        /// Reads lock bytes of the ZW050x
        /// </summary>
        /// <param name="isCommandPrompt">Indicates call from command prompt</param>
        /// <param name="lockBits">Collection to read lock bytes in</param>
        public void LockBitsReadZW050x(bool isCommandPrompt, List<byte> lockBits)
        {
            // This overload opens the device through ControllerManager, and DeviceClose in the
            // finally block pairs with it.
            var device = ControllerManager.DeviceOpen();
            try
            {
                if (isCommandPrompt)
                {
                    ControllerManager.ShowMessage(Resources.MsgLockBitsReadProgress,
                                                  isCommandPrompt: isCommandPrompt);

                }
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        var led = device.Leds.GetByType(LedTypes.Flash);
                        // Without a Flash LED no byte is read and the list stays empty, yet no
                        // error message is shown.
                        if (led != null)
                        {
                            led.SetState(true);
                            // The same nine positions are read as in the interface-specific
                            // overload, here while the Flash LED is lit.
                            for (var i = 0; i < 9; i++)
                            {
                                lockBits.Add(device.ReadLockBit(i));
                            }
                            led.SetState(false);
                        }
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                            device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType,
                                                      isError: true,
                                                      isCommandPrompt: isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode,
                                                  isError: true,
                                                  isCommandPrompt: isCommandPrompt);
                }
            }
            catch
            {
                // A read failure after some bytes have been added leaves those bytes in the list.
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsRead,
                                              isError: true,
                                              isCommandPrompt: isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
        }
    }
}
