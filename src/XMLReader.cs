/* 
 * FileName:		XMLReader.cs
 * Purpose:			Read xml file
 */


using UnityEngine;

/// <summary>
/// Holds no state or members; constructing it has no effect.
/// </summary>
public class XMLReader
{
    public XMLReader()
    {
    }
}
