/*
 * Maps a fixed text key to a user-facing string in German or English, picked from the current
 * thread culture on every call. Callers go through get, which sends the key to get_DE when the
 * culture name is exactly "de-DE" and to get_EN otherwise. Any key get_DE does not know falls
 * through to get_EN, and any key get_EN does not know becomes "???". So a German user sees English
 * text for a missing German entry, and nobody sees an exception or null for an unknown key.
 */
using System;
using System.Globalization;

namespace GamePad
{
    /// <summary>
    /// Has only static members and no state, so each lookup is independent. The class has no access
    /// modifier, so it is internal to its assembly.
    /// </summary>
    class Strings
    {
        /// <summary>
        /// Reads the culture on each call rather than caching it, so changing the calling thread's
        /// CurrentCulture takes effect on the next lookup. Example: get("FreeVersionLink") returns
        /// "hier" under de-DE and "here" under en-US.
        /// </summary>
        public static string get(string toGet)
        {
            // The string comparison is exact and case-sensitive, so only "de-DE" selects German.
            // Other German cultures such as "de-AT", "de-CH" or the neutral "de" all get English.
            if (CultureInfo.CurrentCulture.Name == "de-DE")
            {
                return get_DE(toGet);
            }
            else
            {
                // English is the default for every culture other than "de-DE", including the
                // invariant culture, whose name is the empty string.
                return get_EN(toGet);
            }
        }

        /// <summary>
        /// Returns the German text for a key and passes any unmatched key on to get_EN. Adding a
        /// key only to get_EN still gives German users that English text instead of "???". Adding a
        /// key only here leaves English users with "???".
        /// </summary>
        public static string get_DE(string toGet)
        {
            // Keys must match exactly, including case, so "deviceApply" matches nothing and falls
            // to the default. A null key also matches no case and goes to the default, which ends
            // in get_EN returning "???".
            switch (toGet) {
                case "addDeviceManuallyCancel":
                    return "Abbruch";

                case "addDeviceManuallyConnect":
                    return "Verbinden";

                case "addDeviceManuallyConnectionFailed":
                    return "Verbindung fehlgeschlagen!";

                case "addDeviceManuallyHelp":
                    return "Um das Gerät manuell hinzuzufügen: Öffne das App-Menü auf dem Android-Gerät und wähle \"Verbindung\".";

                case "addDeviceManuallyHowto":
                    return "Gib IP und Port des Android-Geräts in die Felder ein und klicke auf \"Verbinden\".";

                // Some entries, such as this one and the port, version and OK labels, read the
                // same in both languages. They are still listed per language so each switch
                // answers the key without relying on the fallback.
                case "addDeviceManuallyIp":
                    return "IP:";

                case "addDeviceManuallyPort":
                    return "Port:";

                case "addDeviceManuallyTitle":
                    return "Gerät manuell hinzufügen";

                case "beendenToolStripMenuItem":
                    return "Beenden";

                case "connectionErrorLabel":
                    return "Verbindungsfehler";

                case "DeviceApply":
                    return "Anwenden";

                case "DeviceCursorBehavior":
                    return "Cursor-Verhalten";

                case "DeviceKeyboardControl":
                    return "Tastatursteuerung";

                case "DeviceMouseControl":
                    return "Maussteuerung";

                case "DeviceNewerUpdateWindowsApp":
                    return "Lade hier die neueste Windows-Anwendung herunter.";

                case "DeviceNewerVersionError":
                    return "Dieses Gerät hat eine neuere Protokoll-Version als die Windows-Anwendung.";

                case "DeviceOlderUpdateDeviceApp":
                    return "Lade die neuste Version der Android App im Play Store Deines Geräts herunter.";

                case "DeviceOlderVersionError":
                    return "Dieses Gerät hat eine ältere Protokoll-Version als die Windows-Anwendung.";

                case "DeviceRepeatDelay":
                    return "Verzögerung:";

                case "DeviceRepeatRate":
                    return "Wiederholrate:";

                case "DeviceTiming":
                    return "Tastatur-Timing";

                case "DeviceToolStripMenuClear":
                    return "leeren";

                case "DeviceToolStripMenuLMB":
                    return "linke Maustaste";

                case "DeviceToolStripMenuMMB":
                    return "mittlere Maustaste";

                case "DeviceToolStripMenuRMB":
                    return "rechte Maustaste";

                case "DeviceVibrationIntensity":
                    return "Vibrationsintensität";

                case "ErrorMessageBoxTitle":
                    return "Fehler";

                case "firewallOpenNotSuccessful":
                    return "Das Programm konnte in der Windows-Firewall nicht freigegeben werden. Bitte geben Sie das Programm manuell frei oder starten Sie das Programm erneut \"als Administrator\".";

                case "firewallOpenNotSuccessfulTitle":
                    return "Firewall-Freigabe";

                // The window title and the tray icon text use separate keys with the same value,
                // so either can be changed without affecting the other.
                case "Form":
                    return "GamePad";

                // The "\n" escape puts a line break into the message, so the second sentence shows
                // on its own line wherever the text is displayed.
                case "FormClosingMessage":
                    return "Möchten Sie die Anwendung wirklich beenden?\nWählen Sie \"nein\", um das Programm zu minimieren.";

                case "FormClosingCaption":
                    return "Programm beenden?";

                case "FreeVersion":
                    return "Du benutzt die kostenlose Version von GamePad für Android.";

                case "FreeVersion1":
                    return "Button-Aktionen verändern, alle Buttons verwenden, unlimitierte Anzahl an Geräten, Vibrationseinstellungen.";

                case "FreeVersion2":
                    return "Kaufe die Pro Version, um die folgenden zusätzlichen Features zu erhalten:";

                case "FreeVersionLink":
                    return "hier";

                case "infoBoxAppDescription":
                    return "GamePad App for Android / Windows";

                case "infoBoxAuthor":
                    return "Autor: Sam Example";

                case "infoBoxCopyright":
                    return "Copyright (c) 2020";

                case "infoBoxForm":
                    return "Info";

                case "infoBoxForum":
                    return "Forum:";

                case "infoBoxOK":
                    return "OK";

                case "infoBoxVersion":
                    return "Version";

                case "infoToolStripMenuItem":
                    return "Info";

                case "MalformedIpError":
                    return "Die eingegebene IP-Adresse ist ungültig.";

                case "MalformedPortError":
                    return "Der eingegebene Port ist keine Nummer.";

                case "noConnectionButtonAddDevice":
                    return "Gerät manuell hinzufügen";

                case "noConnectionLabel":
                    return "kein Gerät verbunden";

                case "notifyIcon":
                    return "GamePad";

                case "settingsToolStripMenuItem":
                    return "Einstellungen";

                // The bounds 24555 and 24675 are literal text inside the message and are not taken
                // from any variable. If the allowed port range changes, this string and its
                // English counterpart must both be edited to match.
                case "WrongPortRangeError":
                    return "Der Port muss zwischen 24555 und 24675 liegen.";

                // Falls back to English rather than returning a marker, so a key missing in German
                // still shows readable text. The result is "???" only when English lacks the key
                // too.
                default:
                    return get_EN(toGet);
            }
        }

        /// <summary>
        /// Returns the English text for a key. This is the last stage of the lookup, and it is also
        /// reached directly from get for every culture other than "de-DE".
        /// </summary>
        public static string get_EN(string toGet)
        {
            // The case list mirrors get_DE key for key. Each key here should exist there as well,
            // so German users do not silently see English for that entry.
            switch (toGet)
            {
                case "addDeviceManuallyCancel":
                    return "cancel";

                case "addDeviceManuallyConnect":
                    return "connect";

                case "addDeviceManuallyConnectionFailed":
                    return "connection failed!";

                case "addDeviceManuallyHelp":
                    return "To add your device manually open the options menu on your android device and select \"connection info\".";

                case "addDeviceManuallyHowto":
                    return "Enter the device's ip and port in the following fields and click \"connect\".";

                case "addDeviceManuallyIp":
                    return "IP:";

                case "addDeviceManuallyPort":
                    return "Port:";

                case "addDeviceManuallyTitle":
                    return "add device manually";

                case "beendenToolStripMenuItem":
                    return "Exit";

                case "connectionErrorLabel":
                    return "connection error";

                case "DeviceApply":
                    return "Apply";

                case "DeviceCursorBehavior":
                    return "cursor behavior";

                case "DeviceKeyboardControl":
                    return "keyboard control";

                case "DeviceMouseControl":
                    return "mouse control";

                case "DeviceNewerUpdateWindowsApp":
                    return "Get the latest Windows application here.";

                case "DeviceNewerVersionError":
                    return "This device has a newer protocol version than the Windows application.";

                case "DeviceOlderUpdateDeviceApp":
                    return "Get the latest version of the Android App in the Play Store of your device.";

                case "DeviceOlderVersionError":
                    return "This device has an older protocol version than the Windows application.";

                case "DeviceRepeatDelay":
                    return "Repeat Delay:";

                case "DeviceRepeatRate":
                    return "Repeat Rate:";

                case "DeviceTiming":
                    return "Keyboard-Timing";

                case "DeviceToolStripMenuClear":
                    return "clear";

                case "DeviceToolStripMenuLMB":
                    return "left mouse button";

                case "DeviceToolStripMenuMMB":
                    return "middle mouse button";

                case "DeviceToolStripMenuRMB":
                    return "right mouse button";

                case "DeviceVibrationIntensity":
                    return "Vibration Intensity";

                case "ErrorMessageBoxTitle":
                    return "Error";

                case "firewallOpenNotSuccessful":
                    return "The application could not be unblocked in the Windows firewall. Please unblock the application manually or restart the application \"as administrator\".";

                case "firewallOpenNotSuccessfulTitle":
                    return "Firewall-Approval";

                case "Form":
                    return "GamePad";

                // Same text as the German entry, also split into two lines by the "\n" escape.
                case "FormClosingMessage":
                    return "Do you really want to close the application?\nChoose \"no\" to minimize the program.";

                case "FormClosingCaption":
                    return "Exit application?";

                case "FreeVersion":
                    return "Your are using the free version of GamePad App for Android.";

                case "FreeVersion1":
                    return "Change key actions, use all buttons, unlimited simultaneous devices, vibration settings.";

                case "FreeVersion2":
                    return "Get the Pro version here in order to have the following additional features:";

                case "FreeVersionLink":
                    return "here";

                case "infoBoxAppDescription":
                    return "GamePad App for Android / Windows";

                case "infoBoxAuthor":
                    return "Author: Sam Example";

                case "infoBoxCopyright":
                    return "Copyright (c) 2020";

                case "infoBoxForm":
                    return "Info";

                case "infoBoxForum":
                    return "Forum:";

                case "infoBoxOK":
                    return "OK";

                case "infoBoxVersion":
                    return "Version";

                case "infoToolStripMenuItem":
                    return "Info";

                case "MalformedIpError":
                    return "The IP address you entered is malformed.";

                case "MalformedPortError":
                    return "The port you entered is not a number.";

                case "noConnectionButtonAddDevice":
                    return "add device manually";

                case "noConnectionLabel":
                    return "no device connected";

                case "notifyIcon":
                    return "GamePad";

                case "settingsToolStripMenuItem":
                    return "Settings";

                // Like the German message, the port bounds are typed in as text. They must be kept
                // in step with the German entry and with whatever range the port input actually
                // accepts.
                case "WrongPortRangeError":
                    return "The port must be between 24555 and 24675.";

                // The final fallback for both languages. An unknown, misspelled or null key
                // returns "???" instead of throwing, so a missing entry shows up on screen as that
                // marker rather than crashing the caller.
                default:
                    return "???";
            }
        }

    }
}
