/*
 * DefaultCenter creates the single instance on first use, on a new GameObject. Observers register
 * by name, optionally for one sender only, and a post walks a snapshot of that name's list.
 * Entries whose observer was destroyed are removed during a later post, not when the observer is
 * destroyed.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Observer registry keyed by notification name. A post reaches each live observer of that name
/// by SendMessage, with the notification as the value.
/// </summary>
public class NotificationCenter : MonoBehaviour {
  /// <summary>
  /// The message given to each observer. data stays null with the two-argument constructor.
  /// </summary>
  public class Notification{
    public Component sender;
    public string name;
    public Hashtable data;
    
    public Notification(Component aSender,string aName){
      sender = aSender;
      name = aName;
    }
    
    public Notification(Component aSender,string aName,Hashtable aData){
      sender = aSender;
      name = aName;
      data = aData;
    }
  }
	/// <summary>
	/// If its GameObject is destroyed, Unity's == null treats it as null, so DefaultCenter makes a
	/// new, empty instance and every registration is lost.
	/// </summary>
	private static NotificationCenter defaultCenter;
	private Hashtable notifications = new Hashtable();
	
	public static NotificationCenter DefaultCenter()
  {
		if(defaultCenter == null){
			defaultCenter = new GameObject("Default Notification Center").AddComponent<NotificationCenter>();
		}
		return defaultCenter;
	}
	
	public void AddObserver(Component observer, string name)
  {
		AddObserver(observer, name, null);
	}
	
	// Each observer is kept with the sender it listens to; null listens to every sender.
	public void AddObserver(Component observer, string name, Component sender)
  {
		// Repeats are not checked, so registering the same observer twice delivers each post to it
		// twice.
		if(notifications[name] == null){
			notifications[name] = new ArrayList();
		}
		((ArrayList)notifications[name]).Add(new Component[]{observer, sender});
	}
	
	public void RemoveObserver(Component observer, string name)
  {
		ArrayList observers = (ArrayList)notifications[name];
		if(observers == null)
			return;
		// Iterates a copy so Remove cannot break the enumeration. Every entry for the observer is
		// removed, whatever its sender.
		foreach(Component[] entry in observers.ToArray()){
			if(entry[0] == observer){
				observers.Remove(entry);
			}
		}
	}
	
	public void PostNotification(Component aSender, string aName)
  {
		PostNotification(new Notification(aSender, aName));
	}
	
  public void PostNotification(Component aSender, string aName, Hashtable aData)
  {
    PostNotification(new Notification(aSender, aName, aData));
  }
  public void PostNotification(Notification aNotification)
  {
    ArrayList observers = (ArrayList)notifications[aNotification.name];
    if(observers == null)
      return;
    // Because this is a snapshot, observers added or removed by a handler during the post take
    // effect from the next post.
    foreach(Component[] entry in observers.ToArray()){
      // A destroyed observer equals null under Unity's operator, so its entry is dropped here.
      if(entry[0] == null){
        observers.Remove(entry);
      }
      else if(entry[1] == null || entry[1] == aNotification.sender){
        // SendMessage calls the method named after the notification on every component of the
        // observer's GameObject, not only on the one registered.
        entry[0].SendMessage(aNotification.name, aNotification);
      }
    }
  }
}
