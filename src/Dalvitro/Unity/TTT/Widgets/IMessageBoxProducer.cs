/*
 * Button sets and icon kinds for message boxes.
 */
namespace Dalvitro.Unity.TTT.Widgets {
    public enum MessageBoxButtons { None, Cancel, Continue, Ok, OkCancel, YesNo }
    public enum MessageBoxIcons { Exclamation, Info, Question }
}
