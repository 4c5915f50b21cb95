/*
 * Declares two load callbacks: one receives an int, the other a UnityEngine.Object.
 */
using UnityEngine;
using ProtoBuf;
using System;
using DarkMagicCommon;

public delegate void DownLoadOver(int name);

public delegate void FromStreamingLoadOver(UnityEngine.Object obj);
