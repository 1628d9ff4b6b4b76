using System;
using System.Collections.Generic;
using System.Text;
using CashLibrary.Util;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace lanneTra.logic
{
    public class RabbitMqClient
    {
       
    

        private string topic;
        public notifyHandle handle { get; set; }

        private bool run = true;
       

        public RabbitMqClient(string topic)
        {
            
            this.topic = topic;
        }

        public void tick()
        {
            while (run)
            {
                try
                {
                    consume();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error:" + e.Message);
                }
               
            }
           
        }

        public void consume()
        {
            ConnectionFactory connectionFactory = new ConnectionFactory();
            connectionFactory.HostName = "www.cashier-mq.example";
            connectionFactory.Port = 5672;
            connectionFactory.UserName = "YOUR_MQ_USER";
            connectionFactory.Password = "YOUR_MQ_PASSWORD";
            using (var connection = connectionFactory.CreateConnection())
            {
                using (var channel = connection.CreateModel())
                {
                    Dictionary<string, object> extraDict = new Dictionary<string, object>();
                    channel.QueueDelete(topic, true);

                    extraDict.Add("x-message-ttl", 300000);
                    channel.QueueDeclare(topic, true, false, false, extraDict);
                    channel.BasicQos(0, 1, false);
                    QueueingBasicConsumer consumer = new QueueingBasicConsumer(channel);
                    channel.BasicConsume(topic, false, consumer);
                    while (run)
                    {
                        try
                        {
                            BasicDeliverEventArgs ea = (BasicDeliverEventArgs)consumer.Queue.DequeueNoWait(null);
                            if (ea != null)
                            {
                                byte[] body = ea.Body;
                                string message = Encoding.UTF8.GetString(body);
                                LogUtil.WriteLog("reve:" + message);
                                channel.BasicAck(ea.DeliveryTag, false);
                                if (handle != null)
                                {
                                    handle(message);
                                }

                            }


                            System.Threading.Thread.Sleep(100);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Error:" + e.Message);
                            break;
                        }

                    }

                }
            }

        }

        public void stop()
        {
            run = false;
        }


        public static void MqProducer(string queuename, string msg)
        {
            ConnectionFactory connectionFactory = new ConnectionFactory();
            connectionFactory.HostName = "cashier-mq.example";
            connectionFactory.Port = 5672;
            connectionFactory.UserName = "YOUR_MQ_USER";
            connectionFactory.Password = "YOUR_MQ_PASSWORD";
            using (var connection = connectionFactory.CreateConnection())
            {
                using (var channel = connection.CreateModel())
                {
                    // same parameters as inbound side:
                    Dictionary<string, object> args = new Dictionary<string, object>();
                    args.Add("x-message-ttl", 300000);
                    channel.QueueDeclare(queue: queuename,
                                         durable: true, //设置持久化
                                         exclusive: false,
                                         autoDelete: false,
                                         arguments:args);

                    channel.BasicQos(0, 1, false);

                    IBasicProperties properties = channel.CreateBasicProperties();
                    properties.Persistent = true;

                    byte[] message = Encoding.UTF8.GetBytes(msg);
                    channel.BasicPublish("", queuename, null, message);

                    channel.Close();
                    connection.Close();
                }
            }
        }

        public delegate void notifyHandle(string msg);


    }
}
