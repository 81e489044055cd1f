/*
 * Plain data holder that pairs an integer bribe amount with a name.
 */
using UnityEngine;

public class Bribe 
{
 public int Amount {get; set;}
 public string Name {get; set;}
}
