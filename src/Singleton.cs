/*
 * Finds a scene object of type T on first access and caches it in a static field per T; if none
 * exists it logs and returns null, then searches again next time.
 */
using UnityEngine;

public class Singleton<T> :MonoBehaviour where T :MonoBehaviour
{
  protected static T instance;

  public static T GetInstance
  {
    get
    {
      if (instance == null)
      {
        instance = FindObjectOfType(typeof(T)) as T;

        // 그래도 인스턴스가 없는 경우
        if (instance == null)
        {
          Debug.Log("Nothing" + typeof(T).ToString());
          return null;
        }
      }
      return instance;
    }
  }
}
