using UnityEngine;

namespace BaseRTD
{
    //базовый объект сцены TD: свой transform и признак присутствия на сцене
    public class BaseTD : MonoBehaviour
    {
        public bool ToScene;//-----объект участвует в сцене

        public Transform Transfrm
        {
            get { return transform; }
        }

        protected virtual void Start()
        {
            ToScene = true;
        }

        protected virtual void Update()
        {
        }

        protected virtual void FixedUpdate()
        {
        }
    }
}
