/*
 * Spawns copies of particle prefabs, gives every particle renderer in a copy one sorting layer and
 * order, starts them, and despawns each copy after a delay through a coroutine on this manager.
 * CloneParticle works with ParticleSystem components and CloneParticleEmitter with legacy
 * ParticleEmitter components. Copies go under this manager unless a parent is given. Those under
 * another parent are tracked in a list, so DestroyAllParticle can reach them as well as the ones
 * found beneath its own transform.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParticleManager : MonoBehaviour
{
    // Clones put under another parent, where DestroyAllParticle's search does not reach.
    private List<GameObject> parentedParticles = new List<GameObject>();

    public ParticleManager()
    {
    }

    /// <summary>
    /// Returns the copy at once. It stays in the scene until the despawn scheduled with destroyTime
    /// runs or DestroyAllParticle clears it.
    /// </summary>
    public GameObject CloneParticle(GameObject template, Vector3 pos, string layerName, int order, float destroyTime, GameObject parent = null)
    {
        GameObject particleObject = GameObject.Instantiate(template, pos, Quaternion.identity);
        if (parent != null)
        {
            particleObject.transform.parent = parent.transform;
        }
        else
        {
            particleObject.transform.parent = this.transform;
        }
        ParticleSystem particle = particleObject.GetComponent<ParticleSystem>();
        if (particle != null)
        {
            particle.GetComponent<Renderer>().sortingLayerName = layerName;
            particle.GetComponent<Renderer>().sortingOrder = order;
            particle.Play();
        }
        // GetComponentsInChildren includes the root's own component, so a root ParticleSystem gets
        // its layer, order and Play call a second time here.
        ParticleSystem[] childParticles = particleObject.GetComponentsInChildren<ParticleSystem>();
        if (childParticles.Length > 0)
        {
            foreach (ParticleSystem childParticle in childParticles)
            {
                childParticle.GetComponent<Renderer>().sortingLayerName = layerName;
                childParticle.GetComponent<Renderer>().sortingOrder = order;
                childParticle.Play();
            }
        }
        DestroyGameObject(particleObject, destroyTime);
        return particleObject;
    }

    /// <summary>
    /// When IsEnit is false, each emitter first fires a burst of emitNo particles. In both cases
    /// emit is then switched on, so emission continues until the despawn.
    /// </summary>
    public GameObject CloneParticleEmitter(GameObject template, Vector3 pos, string layerName, int order, int emitNo, float destroyTime, bool IsEnit = true, GameObject parent = null)
    {
        GameObject particleObject = GameObject.Instantiate(template, pos, Quaternion.identity);
        if (parent != null)
        {
            particleObject.transform.parent = parent.transform;
        }
        else
        {
            particleObject.transform.parent = this.transform;
        }
        ParticleEmitter particle = particleObject.GetComponent<ParticleEmitter>();
        if (particle != null)
        {
            particle.GetComponent<Renderer>().sortingLayerName = layerName;
            particle.GetComponent<Renderer>().sortingOrder = order;
            if (!IsEnit)
            {
                particle.Emit(emitNo);
            }
            particle.emit = true;
        }
        ParticleEmitter[] childParticles = particleObject.GetComponentsInChildren<ParticleEmitter>();
        foreach (ParticleEmitter childParticle in childParticles)
        {
            childParticle.GetComponent<Renderer>().sortingLayerName = layerName;
            childParticle.GetComponent<Renderer>().sortingOrder = order;
            // The root's own emitter is in this list too and has already had its burst.
            if (!IsEnit && childParticle != particle)
            {
                childParticle.Emit(emitNo);
            }
            childParticle.emit = true;
        }
        DestroyGameObject(particleObject, destroyTime);
        return particleObject;
    }

    public void CloneParticle(GameObject template, Vector3 pos, string layerName, int order, Quaternion rotation, float destroyTime, GameObject parent = null)
    {
        // Rotation is applied after instantiation rather than passed in. Unlike the other
        // overload, this one returns nothing, so the caller cannot reach the copy.
        GameObject particleObject = GameObject.Instantiate(template, pos, Quaternion.identity);
        particleObject.transform.rotation = rotation;
        if (parent != null)
        {
            particleObject.transform.parent = parent.transform;
        }
        else
        {
            particleObject.transform.parent = this.transform;
        }
        ParticleSystem particle = particleObject.GetComponent<ParticleSystem>();
        if (particle != null)
        {
            particle.GetComponent<Renderer>().sortingLayerName = layerName;
            particle.GetComponent<Renderer>().sortingOrder = order;
            particle.Play();
        }
        ParticleSystem[] childParticles = particleObject.GetComponentsInChildren<ParticleSystem>();
        if (childParticles.Length > 0)
        {
            foreach (ParticleSystem childParticle in childParticles)
            {
                childParticle.GetComponent<Renderer>().sortingLayerName = layerName;
                childParticle.GetComponent<Renderer>().sortingOrder = order;
                childParticle.Play();
            }
        }
        DestroyGameObject(particleObject, destroyTime);
    }


    private void DestroyGameObject(GameObject obj, float delayTime)
    {
        // The delay is in seconds. The coroutine runs on this manager, so StopAllCoroutines in
        // DestroyAllParticle cancels every pending despawn, and despawns the clones it cancelled.
        if (obj.transform.parent != transform)
        {
            // Copies under this manager are found by searching its children, so only those under
            // another parent need recording here.
            parentedParticles.Add(obj);
        }
        StartCoroutine(DestroyWithDelay(obj,delayTime));
    }

    IEnumerator DestroyWithDelay(GameObject obj, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        // A copy already destroyed compares equal to null in Unity, so it is skipped, yet its list
        // entry is still removed.
        if (obj != null)
        {
            TrashMan.despawn(obj);
        }
        parentedParticles.Remove(obj);
    }

    public void DestroyAllParticle()
    {
        try
        {
            // Pending timed despawns are cancelled first. Then every particle object under this
            // manager, or cloned under another parent, is despawned with zero delay, both
            // ParticleSystem and ParticleEmitter kinds.
            StopAllCoroutines();
            // A copy of the list is walked because each started coroutine later removes its object
            // from the list.
            foreach (GameObject obj in parentedParticles.ToArray())
            {
                StartCoroutine(DestroyWithDelay(obj,0));
            }

            // GetComponentsInChildren skips inactive objects by default. Every system found at any
            // depth starts its own despawn of its own GameObject, so a copy with nested systems
            // gets several.
            ParticleSystem[] childParticles = GetComponentsInChildren<ParticleSystem>();
            if (childParticles.Length > 0)
            {
                foreach (ParticleSystem childParticle in childParticles)
                {
                    StartCoroutine(DestroyWithDelay(childParticle.gameObject,0));
                }
            }
            // Emitter copies are matched the same way, and an object holding both kinds is queued
            // once per component.
            ParticleEmitter[] childEmitterParticles = GetComponentsInChildren<ParticleEmitter>();
            foreach (ParticleEmitter childParticle in childEmitterParticles)
            {
                StartCoroutine(DestroyWithDelay(childParticle.gameObject,0));
            }
        }
        catch(System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}
