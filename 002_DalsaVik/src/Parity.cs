/*
 * Defines five parity modes, None through Space, numbered 0 to 4.
 */
using System.IO.Ports;

public enum Parity
{
    None,
    Odd,
    Even,
    Mark,
    Space
}
