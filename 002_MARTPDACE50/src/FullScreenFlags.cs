/*
 * Flag values for showing or hiding screen elements, combinable with bitwise OR.
 */
using System;

[Flags]
public enum FullScreenFlags : int
{
    SwHide = 0,
    ShowTaskbar = 1,
    HideTaskbar = 2,
    ShowSipButton = 4,
    HideSipButton = 8,
    SwRestore = 9,
    ShowStartIcon = 16,
    HideStartIcon = 32,
}
