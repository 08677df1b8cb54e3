/*
 * Wraps a synchronized non-generic Queue so some threads can add items and others take them out as
 * T, either blocking until an item exists or returning at once. Every operation locks the inner
 * queue object itself, and EnQueue pulses that same lock so a blocked DeQueue can wake.
 */
using UnityEngine;
using System.Collections;

namespace GameData{
    //キューを作成するサンプル
    public class SyncQueue<T>{
        //キュー
        private readonly System.Collections.Queue queue;
        
        //コンストラクタ
        public SyncQueue(){
            queue = System.Collections.Queue.Synchronized(new System.Collections.Queue());
        }
        
        //キューに登録
        public void EnQueue( T t ){
            lock( queue ){
                queue.Enqueue( t );
                //最初のタスク追加時に Signal が必要
                //サインを送信
                System.Threading.Monitor.Pulse( queue );
            }
        }
        
        //キューを取得
        public T DeQueue(){
            T t = default(T);
            lock( queue ){
                // Wait releases the lock while blocked and takes it back before returning, so
                // Count is checked again in a loop rather than assumed non-zero.
                while( queue.Count == 0 ){
                    //Waitして、Pluseのタイミングで排他ロック獲得 = ロック＋相互排他
                    System.Threading.Monitor.Wait( queue );
                }
                t = (T)queue.Dequeue();
            }
            return t;
        }
        public T TryDeQueue(){
            T t = default(T);
            lock( queue ){
                // An empty queue yields default(T), which a queued default value looks the same
                // as.
                if(queue.Count > 0){
                    t = (T)queue.Dequeue();
                }
            }
            return t;
        }
    }
}
