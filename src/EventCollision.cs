/*
 * Starts a timed window when this object touches something tagged in ObjectsCollisionTag, through
 * either a trigger or a collision. During the window, the colliders of every object tagged in
 * ObjectsTimeCollisionTag are switched off. This object's sprite mesh and the one tagged
 * "CuerpoSerpiente" are also faded to alpha 0.35. A delayed call to changeTrueCollider then
 * restores colliders, opacity and readiness.
 */
using UnityEngine;
using Anima2D;

public class EventCollision : MonoBehaviour {

    public string[] ObjectsCollisionTag;
    public string[] ObjectsTimeCollisionTag;
    /// <summary>
    /// Set in Start and by changeTrueCollider, and cleared when a window opens, so contacts during
    /// the window are ignored.
    /// </summary>
    private bool canInvoke;
    public float time = 2.0f;

    public bool isCanInvoke()
    {
        return canInvoke;
    }

    // Use this for initialization
    void Start () {
        canInvoke = true;
    }

    //2D
    void OnTriggerEnter2D(Collider2D collision)
    {
        callOnCollision(collision.gameObject);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        callOnCollision(collision.gameObject);
    }

    private void callOnCollision(GameObject gameObject) {
        if (canInvoke && checkObjectCollision(gameObject))
        {
            canInvoke = false;
            changeAllCollider(false);
            // The string must match the method name; with time 2 and a 0.016 s frame, the restore
            // runs after 2.016 s.
            Invoke("changeTrueCollider", time + Time.deltaTime);

            SpriteMeshInstance sm = this.GetComponent<SpriteMeshInstance>();
            sm.color = new Color(sm.color.r, sm.color.g, sm.color.b, 0.35f);

            SpriteMeshInstance sm1 = GameObject.FindGameObjectWithTag("CuerpoSerpiente").GetComponent<SpriteMeshInstance>();
            sm1.color = new Color(sm1.color.r, sm1.color.g, sm1.color.b, 0.35f);
        }
    }

    private bool checkObjectCollision(GameObject gameObjectCollision) {
                bool valor = false;
        // A null object counts as a match, and since the loop runs only while valor is false, its
        // tag is never read.
        if (gameObjectCollision == null)
        {
            valor = true;
        }
        for (int i = 0; i < ObjectsCollisionTag.Length && !valor; i++) {
            if (ObjectsCollisionTag[i].Equals(gameObjectCollision.tag))
            {
                valor = true;
            }
        }
        return valor;
    }
  
    private void changeTrueCollider() {
        canInvoke = true;
        changeAllCollider(true);

        SpriteMeshInstance sm = this.GetComponent<SpriteMeshInstance>();
        sm.color = new Color(sm.color.r, sm.color.g, sm.color.b, 1f);

        SpriteMeshInstance sm1 = GameObject.FindGameObjectWithTag("CuerpoSerpiente").GetComponent<SpriteMeshInstance>();
        sm1.color = new Color(sm1.color.r, sm1.color.g, sm1.color.b, 1f);
    }


    private void changeAllCollider(bool value)
    {
        // Each object found under every listed tag is toggled, so each one needs a Collider2D.
        foreach (string s in ObjectsTimeCollisionTag)
        {
            GameObject[] obj =  GameObject.FindGameObjectsWithTag(s);
            foreach (GameObject go in obj) {
                changeCollider(go,value);
            }
        }
    }

    private void changeCollider(GameObject gameObj, bool value)
    {
        gameObj.GetComponent<Collider2D>().enabled = value;
    }

}
