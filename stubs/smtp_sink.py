# Stand-in for the outside mail server: a local SMTP sink that keeps every mail it receives as a
# file (port and folder from the command line) and prints its envelope.
import asyncore, os, smtpd, sys, time

class Sink(smtpd.SMTPServer):
    def process_message(self, peer, mailfrom, rcpttos, data, **kw):
        name = os.path.join(FOLDER, "%.6f.eml" % time.time())
        with open(name, "wb") as f:
            f.write(data if isinstance(data, bytes) else data.encode())
        print("mail from %s to %s: %s" % (mailfrom, ",".join(rcpttos), name), flush=True)

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]
os.makedirs(FOLDER, exist_ok=True)
Sink(("127.0.0.1", PORT), None, decode_data=False)
asyncore.loop()
