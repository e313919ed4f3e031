using UnityEngine;
using System.Collections;

/// <summary>
/// Observer registry keyed by notification name. Its methods and constructors have empty bodies, so
/// posting reaches no observer.
/// </summary>
public class NotificationCenter : MonoBehaviour {
  public class Notification{
    public Component sender;
    public string name;
    public Hashtable data;
    
    public Notification(Component aSender,string aName){}
    
    public Notification(Component aSender,string aName,Hashtable aData){}
  }
	private static NotificationCenter defaultCenter;
	private Hashtable notifications;
	
	public void AddObserver(Component observer, string name)
  {
	}
	
	public void AddObserver(Component observer, string name, Component sender)
  {
	}
	
	public void RemoveObserver(Component observer, string name)
  {
	}
	
	public void PostNotification(Component aSender, string aName)
  {
	}
	
  public void PostNotification(Component aSender, string aName, Hashtable aData)
  {
  }
  public void PostNotification(Notification aNotification)
  {
  }
}
